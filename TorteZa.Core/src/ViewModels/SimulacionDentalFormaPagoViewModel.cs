/*
 * Runs a wizard step where the user picks a payment method and an effective date for the dental
 * insurance. Initialize builds the option dictionary from the FormasPagoSeguroDental enum. It then
 * copies any stored date and method from InputParameter.DatosSegurosDental, so earlier choices are
 * shown again. Changing the selection or the date re-evaluates ContinuarCommand. That command
 * writes both values back into the same DatosSegurosDental object and navigates to
 * SimulacionDentalProteccionDatosViewModel, passing that object along.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

public class SimulacionDentalFormaPagoViewModel : BaseReturnableWizardViewModel<SimulacionDentalFormaPagoViewModelArgs>
{
    #region Properties

    /// <summary>
    /// Keys are enum values and values are their display text. Indefinido is present only on
    /// Android, where it serves as the hint entry.
    /// </summary>
    private IDictionary<FormasPagoSeguroDental, string> _formasPago;
    /// <summary>
    /// Stays null until the user selects an option or a stored choice is preloaded.
    /// ContinuarCommand stays disabled while it is null.
    /// </summary>
    private KeyValuePair<FormasPagoSeguroDental, string>? _formaPagoSeleccionado;

    protected override bool IsNonReturnableCheckpoint => false;

    private IMvxCommand<KeyValuePair<FormasPagoSeguroDental, string>> _seleccionarFormaPagoCommand;
    private IMvxAsyncCommand _seleccionarFechaEfectoCommand;
    private IMvxAsyncCommand _continuarCommand;

    /// <summary>
    /// Aspa como contemplación de Content Guideliness
    /// </summary>
    public override bool UsarAspaParaCancelar => true;

    /// <summary>
    /// The DateTime.Now default only lasts until PrecargarDatos, which replaces it with the stored
    /// value, even a null one.
    /// </summary>
    private DateTime? _fechaEfecto = DateTime.Now;

    #endregion Properties

    #region Constructors

    public SimulacionDentalFormaPagoViewModel()
    {

    }

    #endregion Constructors

    #region Public Methods

    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");
            // The options must exist before PrecargarDatos, because that method looks the stored
            // method up in this dictionary.
            FormasPago = this.GenerarListadoConValorPorDefecto();

            PrecargarDatos();
        }
        catch (Exception ex)
        {
            await this.HandleTalvotixError(ex, true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private void PrecargarDatos()
    {
        // A null stored date clears the default, so Continuar stays disabled until a date is
        // picked.
        this.FechaEfecto = InputParameter.DatosSegurosDental.FechaEfecto;
        if (InputParameter?.DatosSegurosDental?.FormaPagoSeleccionada != null
            && InputParameter?.DatosSegurosDental?.FormaPagoSeleccionada != FormasPagoSeguroDental.Indefinido)
        {
            // Every enum value except Indefinido is a key, and Indefinido is excluded by the
            // condition above, so this finds the stored entry with its display text.
            var valorPrecargado = this.FormasPago.Where(x => x.Key == this.InputParameter.DatosSegurosDental.FormaPagoSeleccionada).FirstOrDefault();
            this.FormaPagoSeleccionado = valorPrecargado;
        }
    }

    /// <summary>
    /// Uses each distinct enum value except Indefinido, labelled by its ToString. Distinct keeps
    /// ToDictionary from throwing on duplicate keys if enum members share a numeric value. On
    /// Android, Indefinido is added first with the localized hint text.
    /// </summary>
    private Dictionary<FormasPagoSeguroDental, string> GenerarListadoConValorPorDefecto()
    {
        // Generar diccionario con valor por defecto
        Dictionary<FormasPagoSeguroDental, string> dict = new();

        // Extraer las formas de pago sin el valor "Ninguno"
        Dictionary<FormasPagoSeguroDental, string> formasPago = Enum.GetValues(typeof(FormasPagoSeguroDental))
                                       .Cast<FormasPagoSeguroDental>()
                                       .Distinct()
                                       .ToDictionary(t => t, t => t.ToString());
        formasPago.Remove(FormasPagoSeguroDental.Indefinido);


        if (App.IsAndroid())
            dict.Add(FormasPagoSeguroDental.Indefinido, GetLocalizedText("FormaPagoHint"));

        foreach (var formaPago in formasPago)
            dict.Add(formaPago.Key, formaPago.Value.ToString());

        return dict;
    }

    #endregion Public Methods

    #region Commands and related properties

    public IDictionary<FormasPagoSeguroDental, string> FormasPago
    {
        get => _formasPago;
        set
        {
            SetProperty(ref _formasPago, value);
        }
    }

    public KeyValuePair<FormasPagoSeguroDental, string>? FormaPagoSeleccionado
    {
        get => _formaPagoSeleccionado;
        set
        {
            SetProperty(ref _formaPagoSeleccionado, value);
            // Continuar depends on the selection, so its enabled state is refreshed on every
            // change.
            this.ContinuarCommand.RaiseCanExecuteChanged();
        }
    }

    public IMvxCommand<KeyValuePair<FormasPagoSeguroDental, string>> SeleccionarFormaPagoCommand
    {
        get
        {
            return _seleccionarFormaPagoCommand ??
                    (_seleccionarFormaPagoCommand = new MvxCommand<KeyValuePair<FormasPagoSeguroDental, string>>(
                        opcion => ExecuteSeleccionarFormaPagoCommand(opcion),
                        opcion => this.CanExecuteSeleccionarFormaPagoCommand(opcion)));
        }
    }

    private void ExecuteSeleccionarFormaPagoCommand(KeyValuePair<FormasPagoSeguroDental, string> opcion)
    {
        FormaPagoSeleccionado = opcion;
    }

    private bool CanExecuteSeleccionarFormaPagoCommand(KeyValuePair<FormasPagoSeguroDental, string> opcion)
    {
        // Stops the Android hint entry from becoming the selected method.
        return opcion.Key != FormasPagoSeguroDental.Indefinido;
    }

    public DateTime? FechaEfecto
    {
        get => _fechaEfecto;
        set
        {
            SetProperty(ref _fechaEfecto, value);
            // FechaEfectoString is computed from FechaEfecto, so bindings to it only update if its
            // change is announced here.
            RaisePropertyChanged(nameof(FechaEfectoString));
            this.ContinuarCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// The '/' in the format string becomes the current culture's date separator. The result is an
    /// empty string when no date is set.
    /// </summary>
    public string FechaEfectoString =>
        FechaEfecto.HasValue ?
            FechaEfecto.Value.ToString("dd/MM/yyyy") :
            string.Empty;

    public IMvxAsyncCommand SeleccionarFechaEfectoCommand
    {
        get
        {
            return _seleccionarFechaEfectoCommand ??
                    (_seleccionarFechaEfectoCommand = new MvxAsyncCommand(() => this.ExecuteSeleccionarFechaEfectoCommand()));
        }
    }

    private async Task ExecuteSeleccionarFechaEfectoCommand()
    {
        try
        {
            // MinimumDate keeps earlier days out of the picker. When no date is set yet, the
            // picker opens on now.
            var fecha = await this._dialogService.DatePickerAsync(new DatePickerDialogConfig
            {
                CancelText = this.GetLocalizedSharedText("Cancelar"),
                OkText = this.GetLocalizedSharedText("Aceptar"),
                IsCancellable = true,
                MinimumDate = DateTime.Now,
                SelectedDate = FechaEfecto ?? DateTime.Now
            });

            // A null result from the picker leaves the current date unchanged.
            if (fecha != null)
                FechaEfecto = fecha.Value;
        }
        catch (Exception ex)
        {
            await this.HandleTalvotixError(ex);
        }
    }

    public IMvxAsyncCommand ContinuarCommand
    {
        get => _continuarCommand ??
            (_continuarCommand = new MvxAsyncCommand(() =>
                this.ExecuteContinuarCommand(),
                () => this.CanExecuteContinuarCommand()));
    }

    private async Task ExecuteContinuarCommand()
    {
        try
        {
            IsBusy = true;
            // Writes into the shared DatosSegurosDental instance, which the next step receives
            // through args.
            this.InputParameter.DatosSegurosDental.FechaEfecto = FechaEfecto;
            // Relies on CanExecuteContinuarCommand having required a selection. With a null
            // selection, .Value would throw InvalidOperationException.
            this.InputParameter.DatosSegurosDental.FormaPagoSeleccionada = this.FormaPagoSeleccionado.Value.Key;
            var args = new SimulacionDentalProteccionDatosViewModelArgs
            {
                Flat = InputParameter?.Flat,
                DatosSegurosDental = InputParameter?.DatosSegurosDental
            };
            await _navigationService.Navigate<SimulacionDentalProteccionDatosViewModel, SimulacionDentalProteccionDatosViewModelArgs>(args);
        }
        catch (Exception ex)
        {
            await this.HandleTalvotixError(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private bool CanExecuteContinuarCommand()
    {
        // Only calendar days are compared. For example, a date set at 09:00 is still valid at
        // 18:00 the same day, but it becomes invalid after midnight unless it is picked again.
        bool fechaEfectoValida = FechaEfecto.HasValue && FechaEfecto.Value.Date >= DateTime.Now.Date;
        return this.FormaPagoSeleccionado != null && this.FormaPagoSeleccionado.Value.Key != FormasPagoSeguroDental.Indefinido && fechaEfectoValida;
    }
    #endregion Comamands and related properties
}
