/*
 * Shows a read-only summary of a goal after its round-up saving method was changed. Initialize
 * fills bindable strings and amounts from the goal in the arguments and the user's name. The
 * round-up details come from the goal's first card round-up and are shown only when it has source
 * cards. Back navigation and VolverCommand both go to MisFinanzasViewModel with the goals tab
 * selected.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Converters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class ModificarMetodoAhorroRedondeoResumenViewModelArgs : BaseViewModelArgs
{
    public MetaItemViewModel Meta { get; set; }

    public string IdOperacion { get; set; }

    /// <summary>
    /// Only code in the same assembly can set this list; each card becomes one line of the summary.
    /// </summary>
    public List<string> TarjetasAsociadas { get; internal set; }
}

public class ModificarMetodoAhorroRedondeoResumenViewModel : BaseWizardViewModel<ModificarMetodoAhorroRedondeoResumenViewModelArgs>
{
    public override bool OcultarToolbarInferior => true;

    /// <summary>
    /// Back does not return to the previous wizard step; it opens MisFinanzasViewModel on the goals
    /// tab, the same as VolverCommand.
    /// </summary>
    public override async Task OnBackNavigation()
    { 
        try
        {
            var inputArgs = new MisFinanzasViewModelArgs()
            {
                TabMetaSeleccionado = true
            };
            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>
                (inputArgs);
        }
        catch (Exception err)
        {
            await HandleTalvotixError(err, false);
        }
    }

    public ModificarMetodoAhorroRedondeoResumenViewModel()
    { }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");

            // The one-second wait runs while IsBusy is true, so the busy state lasts at least that
            // long before the fields are filled.
            await Task.Delay(1000);

            Titular = App.Usuario.NombreCompleto;
            NombreObjetivo = InputParameter?.Meta?.Nombre;
            NombreCategoria = InputParameter?.Meta?.NombreCategoria;
            Importe = InputParameter?.Meta?.Importe;
            // The target date is formatted as two-digit day, two-digit month and four-digit year,
            // separated by slashes.
            FechaObjetivo = InputParameter?.Meta?.FechaObjetivo.ToString("dd/MM/yyyy");
            ImporteAhorro = InputParameter?.Meta?.ImporteAhorro;
            MetodoAhorro = "Redondeo en compras";
            // Only the first round-up is shown. CuentaDestino, TipoRedondeo and
            // FechaInicioAportacion are filled only when it exists and has at least one source
            // card; otherwise they stay null.
            var redondeo = InputParameter?.Meta?.MetodosAhorroAsociados.RedondeosTarjeta.FirstOrDefault();
            if (redondeo != null)
            {
                if (redondeo.PanTarjetasOrigen?.Any() == true)
                {
                    // The destination IBAN is passed through OfuscarNumero and given a fixed " -
                    // Cuenta Meta" suffix, and the multiplier factor is inserted into the
                    // localized "MultiplicarRedondeo" format.
                    CuentaDestino = StringToShortOfuscadoCuentaConverter.OfuscarNumero(redondeo?.CuentaMetasDestinoIban) + " - Cuenta Meta";
                    TipoRedondeo = string.Format(GetLocalizedText("MultiplicarRedondeo"), redondeo?.FactorMultiplicador);
                    FechaInicioAportacion = redondeo != null ? redondeo.FechaComienzo.Value.ToString("dd/MM/yyyy") : null;
                }
            }

            // Cards are joined with a newline between them and none after the last, so ["A", "B"]
            // gives "A\nB". A null or empty list leaves TarjetasAsociadas unset.
            string s = string.Empty;

            if (InputParameter?.TarjetasAsociadas?.Any() == true)
            {
                foreach (string tarjeta in InputParameter?.TarjetasAsociadas)
                {
                    var indexTarjeta = InputParameter?.TarjetasAsociadas.IndexOf(tarjeta);

                    if (indexTarjeta == InputParameter?.TarjetasAsociadas.Count - 1)
                        s += tarjeta;
                    else
                        s += tarjeta + "\n";
                }
                TarjetasAsociadas = s;
            }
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

    private IMvxAsyncCommand _volverCommand;

    /// <summary>
    /// Created lazily once; CanExecuteVolverCommand always returns true, so it is always enabled.
    /// </summary>
    public IMvxAsyncCommand VolverCommand =>
        _volverCommand ?? (_volverCommand = new MvxAsyncCommand(async () => await ExecuteVolverCommand(), () => CanExecuteVolverCommand()));

    private async Task ExecuteVolverCommand()
    {
        try
        {
            var inputArgs = new MisFinanzasViewModelArgs()
            {
                TabMetaSeleccionado = true,
            };
            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(inputArgs);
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

    private string titular;

    public string Titular
    {
        get => titular;
        set => SetProperty(ref titular, value);
    }

    private string _TarjetasAsociadas;

    public string TarjetasAsociadas
    {
        get { return _TarjetasAsociadas; }
        set { this.SetProperty(ref _TarjetasAsociadas, value); }
    }


    private string _MetodoAhorro;

    public string MetodoAhorro
    {
        get { return _MetodoAhorro; }
        set { this.SetProperty(ref _MetodoAhorro, value); }
    }




    private AmountViewModel importe;

    public AmountViewModel Importe
    {
        get => importe;
        set => SetProperty(ref importe, value);
    }


    private string nombreObjetivo;

    public string NombreObjetivo
    {
        get => nombreObjetivo;
        set => SetProperty(ref nombreObjetivo, value);
    }

    private string nombreCategoria;

    public string NombreCategoria
    {
        get => nombreCategoria;
        set => SetProperty(ref nombreCategoria, value);
    }

    private AmountViewModel importeAhorro;

    public AmountViewModel ImporteAhorro
    {
        get => importeAhorro;
        set => SetProperty(ref importeAhorro, value);
    }

    private string fechaObjetivo;

    public string FechaObjetivo
    {
        get => fechaObjetivo;
        set => SetProperty(ref fechaObjetivo, value);
    }

    private string fechaInicioAportacion;

    public string FechaInicioAportacion
    {
        get => fechaInicioAportacion;
        set => SetProperty(ref fechaInicioAportacion, value);
    }

    private string _CuentaDestino;

    public string CuentaDestino
    {
        get { return _CuentaDestino; }
        set { this.SetProperty(ref _CuentaDestino, value); }
    }

    private string _TipoRedondeo;

    public string TipoRedondeo
    {
        get { return _TipoRedondeo; }
        set { this.SetProperty(ref _TipoRedondeo, value); }
    }
}
