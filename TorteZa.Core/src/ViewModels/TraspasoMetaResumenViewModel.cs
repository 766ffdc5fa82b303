/*
 * Shows a summary of a transfer between goals. Initialize waits 500 ms while busy, then copies the
 * user's full name, both goal names, the amount and the date from InputParameter into bindable
 * properties. Cancel and back navigation both run VolverAInicioCommand, which navigates to
 * MisFinanzasViewModel with TabMetaSeleccionado set, so both leave the flow the same way.
 */
using Convert = System.Convert;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross.Commands;
using System;


using System.Threading.Tasks;
using TorteZa.Core.Services.AdobeAnalyticsService;
namespace TorteZa.Core.ViewModels;

#region [ Args ]

/// <summary>
/// Initialize reads only Nombre from each goal. It passes Importe, and FechaOperacion as a string,
/// through unchanged.
/// </summary>
public class TraspasoMetaResumenViewModelArgs : BaseViewModelArgs
{
    public MetaItemViewModel MetaOrigen { get; set; }
    public MetaItemViewModel MetaDestino { get; set; }
    public AmountViewModel Importe { get; set; }
    public string FechaOperacion { get; set; }
}

#endregion


public class TraspasoMetaResumenViewModel : BaseReturnableWizardViewModel<TraspasoMetaResumenViewModelArgs>
{
    private string _Titular;
    private string _metaOrigen;
    private string _metaDestino;
    private AmountViewModel _importe;
    private string _fechaOperacion;
    private IMvxAsyncCommand _volverAInicioCommand;

    protected override bool IsNonReturnableCheckpoint => false;
    public override bool UsarAspaParaCancelar => true;



    #region [ Construction ]

    public TraspasoMetaResumenViewModel() : base()
    {
    }

    #endregion

    #region [ Initialization ]

    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");

            await Task.Delay(500);

            // App.Usuario is used without a check. A null user throws into the catch, which passes
            // true to HandleTalvotixError.
            Titular = App.Usuario.NombreCompleto;
            // The ?. guards only InputParameter; a null MetaOrigen or MetaDestino throws here and
            // is handled by HandleTalvotixError.
            MetaOrigen = InputParameter?.MetaOrigen.Nombre;
            MetaDestino = InputParameter?.MetaDestino.Nombre;
            Importe = InputParameter?.Importe;
            FechaOperacion = InputParameter?.FechaOperacion;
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

    #region [ Properties ]
    public override bool IsUseOfPrivateInformationForAnalytics => true;

    public string Titular { get => _Titular; set => SetProperty(ref _Titular, value); }
    public string MetaOrigen { get => _metaOrigen; set => SetProperty(ref _metaOrigen, value); }
    public string MetaDestino { get => _metaDestino; set => SetProperty(ref _metaDestino, value); }
    public AmountViewModel Importe { get => _importe; set => SetProperty(ref _importe, value); }
    public string FechaOperacion { get => _fechaOperacion; set => SetProperty(ref _fechaOperacion, value); }






    #endregion

    #region [ Command Volver a Inicio ]

    public IMvxAsyncCommand VolverAInicioCommand
    {
        get
        {
            // Created once and always executable. OnCancelRequested and OnBackNavigation both run
            // it, so the finances screen is where both lead.
            _volverAInicioCommand = _volverAInicioCommand ?? new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand());
            return _volverAInicioCommand;
        }
    }

    private async Task ExecuteVolverAInicioCommand()
    {
        try
        {
            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(new MisFinanzasViewModelArgs { TabMetaSeleccionado = true });
        }
        catch (Exception ex)
        {
            // Navigation failures are handled here, so callers awaiting ExecuteAsync do not see
            // them.
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteVolverAInicioCommand()
    {
        return true;
    }

    /// <summary>
    /// Returns true after the command has been awaited. Navigation failures are handled inside the
    /// command, so true is returned then as well.
    /// </summary>
    public override async Task<bool> OnCancelRequested()
    {
        await VolverAInicioCommand.ExecuteAsync();
        return true;
    }

    public override async Task OnBackNavigation()
    {
        await VolverAInicioCommand.ExecuteAsync();
    }
    #endregion
}
