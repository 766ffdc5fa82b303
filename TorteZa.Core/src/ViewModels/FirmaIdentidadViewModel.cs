/*
 * Drives an identity-signing screen through IFirmaManager: GetInstance resolves the manager and
 * builds the model, InicializarFirma asks the backend to start signing, and Firmar or ReenviarSMS
 * then execute the signature or resend the SMS code. The InputsFirma in each backend response is
 * kept in _inputsFirma and sent with the next request. The RequiereClaveSms and RequiereClaveFirma
 * flags from the latest response decide which keys the user must enter. FirmarCommand and
 * ReenviarSMSCommand are assigned from outside and must be set before the matching methods run,
 * because each method throws ArgumentNullException otherwise. Initialization failures surface as
 * JaltatixBackendException and execution failures as FirmaIdentidadException.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class FirmaIdentidadViewModel : BaseLocatizationViewModel<OperacionFirmaIniciar>
{
    #region Campos

    private readonly IFirmaManager _firmaManager;
    /// <summary>
    /// Signing inputs from the latest start or execute response. They are copied into every
    /// FirmaEjecutarRequest, so Firmar and ReenviarSMS depend on InicializarFirma having filled
    /// them first.
    /// </summary>
    private InputsFirma _inputsFirma;
    private string _titulo;
    private string _descripcionSMS;
    private bool _requiereClaveSms;
    private bool claveFirmaVisible;
    private string _claveSms;
    private bool claveSmsVisible;
    private string _errorClavesFirma;
    private bool _requiereClaveFirma;
    private string _claveFirma;
    private string _textoFirmar;
    private string firmarStr;
    private IMvxAsyncCommand _firmarCommand;
    private IMvxAsyncCommand _reenviarSMSCommand;
    private IMvxCommand visualizarClaveFirmaCommand;
    private IMvxCommand visualizarClaveSmsCommand;

    #endregion Campos


    #region Propiedades

    public string IdOperacion { get; set; }

    #endregion Propiedades

    /// <summary>
    /// Private so that instances come from GetInstance. A null textoFirmar or titulo falls back to
    /// a localized default.
    /// </summary>
    private FirmaIdentidadViewModel(IFirmaManager firmaManager, OperacionFirmaIniciar operacionFirmaIniciar, string textoFirmar, string titulo)
    {
        _firmaManager = firmaManager;
        Titulo = titulo ?? GetLocalizedText("Firma");
        TextoFirmar = textoFirmar ?? GetLocalizedText("ButtonFirmar");
        FirmarStr = GetLocalizedText("FirmarStr");
        IdOperacion = operacionFirmaIniciar.IdOperacion;

        Prepare(operacionFirmaIniciar);
    }

    public static FirmaIdentidadViewModel GetInstance(OperacionFirmaIniciar operacionFirmaIniciar, string textoFirmar = null, string titulo = null)
    {
        // Resolves the manager from the MvvmCross IoC container on every call, so IFirmaManager
        // must be registered before this runs.
        var firmaManager = Mvx.IoCProvider.Resolve<IFirmaManager>();
        return new FirmaIdentidadViewModel(firmaManager, operacionFirmaIniciar, textoFirmar, titulo);
    }

    public async Task InicializarFirma()
    {
        try
        {
            // The command is only checked here, not run. The caller therefore has to wire
            // FirmarCommand before signing starts.
            if (FirmarCommand == null)
            {
                throw new ArgumentNullException(nameof(FirmarCommand));
            }

            FirmaIniciarResponse firmaResponse = await _firmaManager.SolicitarFirma(InputParameter);

            // On success the required-key flags are refreshed, and their setters make
            // FirmarCommand re-evaluate whether it can execute.
            if (firmaResponse.FirmaIniciarOk)
            {
                RequiereClaveSms = firmaResponse.RequiereClaveSms;
                RequiereClaveFirma = firmaResponse.RequiereClaveFirma;
                _inputsFirma = firmaResponse.InputsFirma;
            }
            else
            {
                // FriendlyMessage is filled only when both code and text are present. For example,
                // code E1 and text Saldo give "(E1) - Saldo"; if either is missing it stays empty.
                string errorMsg = !string.IsNullOrEmpty(firmaResponse.ErrorText) && !string.IsNullOrEmpty(firmaResponse.ErrorCode) ? $"({firmaResponse.ErrorCode}) - {firmaResponse.ErrorText}" : "";
                var error = new ApiGatewayErrorInfo { Message = $"Error en la operación ErrorCode={firmaResponse.ErrorCode}, ErrorText={firmaResponse.ErrorText}", FriendlyMessage = errorMsg };
                throw new JaltatixBackendException(error);
            }
        }
        catch (JaltatixBackendException)
        {
            // Rethrown unchanged so that the backend error built above keeps its friendly message
            // and is not replaced by the generic -1 wrapper below.
            throw;
        }
        catch (Exception ex)
        {
            // Any other exception, including one thrown by SolicitarFirma itself, becomes a
            // backend exception with code -1 and an empty FriendlyMessage.
            string errorCode = "-1";
            string errorText = "Error al realizar la operación: " + ex.Message;
            var error = new ApiGatewayErrorInfo { Message = $"Error en la operación ErrorCode={errorCode}, ErrorText={errorText}", FriendlyMessage = "" };
            throw new JaltatixBackendException(error);
        }

    }

    public string Titulo
    {
        get => _titulo;
        set => SetProperty(ref _titulo, value);
    }
    public string DescripcionSMS
    {
        get => _descripcionSMS;
        set => SetProperty(ref _descripcionSMS, value);
    }

    public bool RequiereClaveSms
    {
        get => _requiereClaveSms;
        set
        {
            SetProperty(ref _requiereClaveSms, value);
            // Null-conditional because the command may not be assigned yet when this flag changes.
            FirmarCommand?.RaiseCanExecuteChanged();
        }
    }

    public bool ClaveFirmaVisible
    {
        get => claveFirmaVisible;
        set => SetProperty(ref claveFirmaVisible, value);
    }

    public string ClaveSms
    {
        get => _claveSms;
        set
        {
            SetProperty(ref _claveSms, value);
            FirmarCommand?.RaiseCanExecuteChanged();
        }
    }

    public bool ClaveSmsVisible
    {
        get => claveSmsVisible;
        set => SetProperty(ref claveSmsVisible, value);
    }

    public string ErrorClavesFirma
    {
        get => _errorClavesFirma;
        set => SetProperty(ref _errorClavesFirma, value);
    }
    public bool RequiereClaveFirma
    {
        get => _requiereClaveFirma;
        set
        {
            SetProperty(ref _requiereClaveFirma, value);
            FirmarCommand?.RaiseCanExecuteChanged();
        }
    }

    public string ClaveFirma
    {
        get => _claveFirma;
        set 
        { 
            SetProperty(ref _claveFirma, value);
            FirmarCommand?.RaiseCanExecuteChanged();
        }
    }

    public string TextoFirmar
    {
        get => _textoFirmar;
        set => SetProperty(ref _textoFirmar, value);
    }

    public string FirmarStr
    {
        get => firmarStr;
        set => SetProperty(ref firmarStr, value);
    }

    public IMvxAsyncCommand FirmarCommand
    {
        get => _firmarCommand;
        set 
        { 
            SetProperty(ref _firmarCommand, value);
            FirmarCommand?.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Sends the typed keys together with the stored inputs. Returns the finished operation on
    /// success, returns null when the backend asks for the keys again, and throws
    /// FirmaIdentidadException otherwise.
    /// </summary>
    public async Task<OperacionFirmaFinalizar> Firmar()
    {
        if (FirmarCommand == null)
            throw new ArgumentNullException(nameof(FirmarCommand));

        AccionFirma accionFirma = AccionFirma.Firmar;
        string claveFirma = this.ClaveFirma;
        string claveSms = this.ClaveSms;
        // Clears any previous key error before the new attempt, so an old message is not shown
        // while the request runs.
        this.ErrorClavesFirma = string.Empty; 
        

        var firmaEjecutarRequest = new FirmaEjecutarRequest(){ InputsFirma = _inputsFirma, Accion = accionFirma, ClaveSms = claveSms, ClaveFirma = claveFirma };
        // Default failure result with code -1. If EjecutarFirma throws before resultado is
        // reassigned, the wrapping exception carries this result.
        OperacionFirmaFinalizar resultado = new OperacionFirmaFinalizar();
        resultado.ErrorText = "Error al realizar la operación";
        resultado.ErrorCode = "-1";

        try
        {
            (OperacionFirmaFinalizar resultadoFirma, FirmaIniciarResponse firmaResponse) = await _firmaManager.EjecutarFirma(firmaEjecutarRequest);
            resultado = resultadoFirma;

            if (resultado.OperacionOk)
            {
                return resultadoFirma;
            }   
            else
            {
                // Vaciamos las claves en todos los casos, no tiene sentido mantener una clave incorrecta precargada.
                ClaveFirma = "";
                // Clearing both keys also raises CanExecuteChanged. When a key is required, Firmar
                // stays disabled until the user types it again.
                ClaveSms = "";
                string? errorCode = resultado.ErrorCode;
                string? errorText = resultado.ErrorText;

                // Si el redirectUrl está relleno, dejamos que HistorialFirmadoAsync lo gestione
                if (!string.IsNullOrWhiteSpace(resultado.RedirectUrl) || string.IsNullOrEmpty(errorCode))
                    throw new FirmaIdentidadException(resultado);

                // Pero si los errores indican que hay que repetir la operación, dejamos que la pantalla actual siga abierta.
                if (errorCode == "E0009" || errorCode == "E0010")
                {
                    // Inicializamos manualmente el error del textbox con campos de firma.
                    ErrorClavesFirma = GetLocalizedText("ErrorClavesFirma");
                    // The retry uses the fresh requirements and inputs from this response, so the
                    // next Firmar call sends the new InputsFirma rather than the ones just used.
                    RequiereClaveSms = firmaResponse.RequiereClaveSms;
                    RequiereClaveFirma = firmaResponse.RequiereClaveFirma;
                    _inputsFirma = firmaResponse.InputsFirma;
                    // Null tells the caller that the signature is waiting for a retry, neither
                    // finished nor failed.
                    return null;
                }

                // Any other error code ends the signing with the backend result.
                throw new FirmaIdentidadException(resultado);
            }
        }
        catch (Exception ex)
        {
            // A FirmaIdentidadException thrown inside the try is also caught here and wrapped
            // again, with the backend result and the first exception as the inner exception.
            throw new FirmaIdentidadException(resultado, ex);
        }
    }

    /// <summary>
    /// Example: with RequiereClaveSms true, RequiereClaveFirma false and ClaveSms "", this returns
    /// false. Once any SMS key is typed it returns true, whatever ClaveFirma holds.
    /// </summary>
    public bool CanExecuteFirmar()
    {
        if (FirmarCommand == null)
            return false;

        //Usando las propiedades booleanas que la ViewModel expone para RequiereClaveFirma y RequiereClaveSms
        if (RequiereClaveSms && string.IsNullOrEmpty(ClaveSms))
            return false;

        if (RequiereClaveFirma && string.IsNullOrEmpty(ClaveFirma))
            return false;

        return true;
    }

    public IMvxAsyncCommand ReenviarSMSCommand
    {
        get => _reenviarSMSCommand;
        set => SetProperty(ref _reenviarSMSCommand, value);
    }
    public async Task ReenviarSMS()
    {
        if (ReenviarSMSCommand == null)
            throw new ArgumentNullException(nameof(ReenviarSMSCommand));

        AccionFirma accionFirma = AccionFirma.ReenviarSms;

        // A resend carries only the stored inputs and the action, never the typed keys.
        var firmaEjecutarRequest = new FirmaEjecutarRequest() { InputsFirma = _inputsFirma, Accion = accionFirma };
        OperacionFirmaFinalizar resultado = new OperacionFirmaFinalizar();
        resultado.ErrorText = "Error al realizar la operación";
        resultado.ErrorCode = "-1";

        try
        {
            (OperacionFirmaFinalizar resultadoFirma, FirmaIniciarResponse firmaResponse) = await _firmaManager.EjecutarFirma(firmaEjecutarRequest);
            resultado = resultadoFirma;
            // A failed resend throws before the flags and inputs are touched, so the previous
            // InputsFirma stay in use. The catch below wraps that exception again.
            if (!resultado.OperacionOk)
                throw new FirmaIdentidadException(resultado);
            RequiereClaveSms = firmaResponse.RequiereClaveSms;
            RequiereClaveFirma = firmaResponse.RequiereClaveFirma;
            _inputsFirma = firmaResponse.InputsFirma;
        }
        catch (Exception ex)
        {
            throw new FirmaIdentidadException(resultado, ex);
        }
    }

    public bool CanExecuteReenviarSMS()
    {
        if (ReenviarSMSCommand == null)
            return false;

        //Usando las propiedades booleanas que la ViewModel expone para RequiereClaveFirma y RequiereClaveSms
        return RequiereClaveSms;
    }


    /// <summary>
    /// Runs operacion to close the operation and then always shows the error confirmation screen,
    /// whose button leads to HomeResumenViewModel. This navigation happens even when operacion
    /// completes without throwing.
    /// </summary>
    public async Task OnFinalizarFirmarError(Func<Task> operacion, string pageTitle)
    {
        string errorMensaje = GetLocalizedSharedText("MensajeFirmaError");
        try
        {
            
            await operacion();  //Intentamos cerrar la operacion con el codigo de firma
        }
        catch (JaltatixBackendException initJaltatixEx)
        {
            if (!string.IsNullOrEmpty(initJaltatixEx.FriendlyMessage))
            {
                // A non-empty backend friendly message replaces the localized default; an empty
                // one leaves MensajeFirmaError in place.
                errorMensaje = initJaltatixEx.FriendlyMessage;
            }
        }
        finally
        {
            //Lanzamos el error a la vista de error.
            var args = new ConfirmationViewModelArg() { HasErrors = true, PageTitle = pageTitle, Title = GetLocalizedSharedText("ErrorTitle"), Message = errorMensaje, ButtonText = GetLocalizedSharedText("Salir"), DestinationViewModelTypeName = typeof(HomeResumenViewModel).ToString() };
            // Runs in finally, so exceptions other than JaltatixBackendException still navigate
            // here and then continue to propagate.
            await this._navigationService.Navigate<ConfirmationViewModel, ConfirmationViewModelArg>(args);
        }
    }

    #region Ambos campos son contraseñas, pero mostramos la información normal hasta que el usuario presione en el icono.
    /// <summary>
    /// Created on first access and reused afterwards. Each run only flips the flag the view binds
    /// to for showing the key as plain text.
    /// </summary>
    public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ??= new MvxCommand(ExecuteVisualizarClaveFirmaCommand);
    private void ExecuteVisualizarClaveFirmaCommand()
    {
        ClaveFirmaVisible = !ClaveFirmaVisible;
    }

    public IMvxCommand VisualizarClaveSmsCommand => visualizarClaveSmsCommand ??= new MvxCommand(ExecuteVisualizarClaveSmsCommand);
    private void ExecuteVisualizarClaveSmsCommand()
    {
        ClaveSmsVisible = !ClaveSmsVisible;
    }
    #endregion
}
