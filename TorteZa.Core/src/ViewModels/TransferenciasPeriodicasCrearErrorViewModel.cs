/*
 * Result screen shown when creating a periodic transfer fails. Initialize copies the error message
 * and two flags from the input args into bindable properties. The view can then show the message
 * and tell a failed operation apart from missing documentation. The screen has no commands of its
 * own.
 */
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;


namespace TorteZa.Core.ViewModels;

public class TransferenciasPeriodicasCrearErrorViewModel
    : BaseReturnableWizardViewModel<TransferenciasPeriodicasCrearErrorViewModelArgs>
{
    #region Private Attributes
    private string _MensajeError;
    private bool _ErrorOperacion;
    private bool _FaltanDocumentos;
    #endregion

    #region Constructor
    public TransferenciasPeriodicasCrearErrorViewModel() : base()
    {
    }
    #endregion

    #region Lifecycle
    /// <summary>
    /// Values are copied once during initialization, so later changes to the args object are not
    /// reflected in the properties.
    /// </summary>
    public async override Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");
            ErrorOperacion = InputParameter.ErrorOperacion;
            MensajeError = InputParameter.MensajeError;
            FaltanDocumentos = InputParameter.FaltanDocumentos;
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception, true,
                LogTalvotixCategories.ClientOperation);
        }
        finally
        {
            IsBusy = false;
        }
    }
    #endregion

    #region Properties

    /// <summary>
    /// Like the other wizard steps, this screen overrides IsNonReturnableCheckpoint to true.
    /// </summary>
    protected override bool IsNonReturnableCheckpoint => true;

    /// <summary>
    /// Mensaje de error en la operación
    /// </summary>
    public string MensajeError
    {
        get => _MensajeError;
        set => SetProperty(ref _MensajeError, value);
    }

    /// <summary>
    /// Indica si se ha producido un error en la operación
    /// </summary>
    public bool ErrorOperacion
    {
        get => _ErrorOperacion;
        set => SetProperty(ref _ErrorOperacion, value);
    }

    /// <summary>
    /// Indica si falta alguna información en el proceso de la transferencia
    /// </summary>
    public bool FaltanDocumentos
    {
        get => _FaltanDocumentos;
        set => SetProperty(ref _FaltanDocumentos, value);
    }

    #endregion
}

/// <summary>
/// Data passed by the step that detected the failure. The two flags are independent, so both,
/// either or neither may be set alongside the message.
/// </summary>
public class TransferenciasPeriodicasCrearErrorViewModelArgs : BaseViewModelArgs
{
    public bool ErrorOperacion { get; set; }
    public string MensajeError { get; set; }
    public bool FaltanDocumentos { get; set; }
}
