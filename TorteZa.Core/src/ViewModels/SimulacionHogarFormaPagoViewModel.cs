/*
 * Runs the payment-method step of the home insurance simulation: the user picks a payment method
 * and an effective date, then the insurance manager is asked for the policy modalities. Initialize
 * builds the payment list, preloads the date and method from the shared DatosSegurosHogar item in
 * the arguments, and records an analytics state. The date and method setters make ContinuarCommand
 * re-check its state, and it is enabled only when both values are valid. On success the same item,
 * updated with the server's figures, goes on to the data-protection step; otherwise the rejection
 * or error messages are shown in a dialog.
 */
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.JsonLocalization;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

public class SimulacionHogarFormaPagoViewModelArgs : BaseViewModelArgs
{
    /// <summary>
    /// Shared, mutable item. This step reads it in Initialize and writes the chosen values and the
    /// server response back into it before passing it on.
    /// </summary>
    public DatosSegurosHogarItemViewModel DatosSegurosHogar { get; set; }
    public SimulacionHogarFormaPagoViewModelArgs()
    {
    }
}

public class SimulacionHogarFormaPagoViewModel : BaseReturnableWizardViewModel<SimulacionHogarFormaPagoViewModelArgs>
{
    private IDictionary<FormaPagoSeguroHogar, string> _formasPago;
    private KeyValuePair<FormaPagoSeguroHogar, string>? _formaPagoSeleccionado;
    /// <summary>
    /// Starts at the current time, but PrecargarDatos overwrites it with the input item's date,
    /// which may be null.
    /// </summary>
    private DateTime? _fechaEfecto = DateTime.Now;

    private IMvxCommand<KeyValuePair<FormaPagoSeguroHogar, string>> _seleccionarFormaPagoCommand;
    private IMvxAsyncCommand _seleccionarFechaEfectoCommand;
    private IMvxAsyncCommand _continuarCommand;
    protected override bool IsNonReturnableCheckpoint => false;
    public override bool UsarAspaParaCancelar => true;

    public SimulacionHogarFormaPagoViewModel()
    {
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            this.IsBusy = true;
            Title = GetLocalizedText("Title");
            // The list must exist before PrecargarDatos, which looks up the preselected method in
            // it.
            FormasPago = GenerarListadoConValorPorDefecto();
            PrecargarDatos();
            SimulacionHogarFormaPagoFlat();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, true, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            this.IsBusy = false;
        }
    }

    private void PrecargarDatos()
    {
        // InputParameter.DatosSegurosHogar must be set; otherwise this throws and Initialize
        // reports it through HandleTalvotixError.
        FechaEfecto = InputParameter.DatosSegurosHogar.FechaEfecto;
        // With no match, FirstOrDefault yields a default pair (key is the enum's zero value, value
        // null), not null, so FormaPagoSeleccionado still gets a value.
        var formaPagoSeleccionada = FormasPago.Where(f => f.Key == InputParameter.DatosSegurosHogar.FormaPagoSeleccionada).FirstOrDefault();
        FormaPagoSeleccionado = formaPagoSeleccionada;
    }

    private Dictionary<FormaPagoSeguroHogar, string> GenerarListadoConValorPorDefecto()
    {
        Dictionary<FormaPagoSeguroHogar, string> default_enum = new Dictionary<FormaPagoSeguroHogar, string>();

        // Each enum member becomes a key whose display text is its own name. Indefinido is removed
        // so it is not offered as a real method.
        Dictionary<FormaPagoSeguroHogar, string> enumDictionario = Enum.GetValues(typeof(FormaPagoSeguroHogar)).Cast<FormaPagoSeguroHogar>().ToDictionary(t => t, t => t.ToString());
        enumDictionario.Remove(FormaPagoSeguroHogar.Indefinido);
        // Anadimos valor predeterminado para Android
        if (App.IsAndroid())
        {
            // Only on Android, Indefinido is added before the real methods with a localized hint
            // as a placeholder entry. On other platforms the list holds only real methods.
            default_enum.Add(FormaPagoSeguroHogar.Indefinido, GetLocalizedText("FormaPagoHint"));
        }
        foreach (var value in enumDictionario)
        {
            default_enum.Add(value.Key, value.Value.ToString());
        }
        return default_enum;
    }

    public IDictionary<FormaPagoSeguroHogar, string> FormasPago
    {
        get => _formasPago;
        set => SetProperty(ref _formasPago, value);
    }

    public KeyValuePair<FormaPagoSeguroHogar, string>? FormaPagoSeleccionado
    {
        get
        {
            return _formaPagoSeleccionado;
        }
        set
        {
            SetProperty(ref _formaPagoSeleccionado, value);
            // Any change of method makes the Continue button re-evaluate
            // CanExecuteContinuarCommand. The getter creates the command on first use if needed.
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }

    public IMvxCommand<KeyValuePair<FormaPagoSeguroHogar, string>> SeleccionarFormaPagoCommand => _seleccionarFormaPagoCommand ?? (_seleccionarFormaPagoCommand = new MvxCommand<KeyValuePair<FormaPagoSeguroHogar, string>>(opcion => ExecuteSeleccionarFormaPagoCommand(opcion), opcion => CanExecuteSeleccionarFormaPagoCommand(opcion)));

    private void ExecuteSeleccionarFormaPagoCommand(KeyValuePair<FormaPagoSeguroHogar, string> opcion)
    {
        // Goes through the property setter so the Continue state is refreshed.
        FormaPagoSeleccionado = opcion;
    }
    private bool CanExecuteSeleccionarFormaPagoCommand(KeyValuePair<FormaPagoSeguroHogar, string> opcion)
    {
        // Keeps the Indefinido placeholder from being chosen as a payment method.
        return (opcion.Key != FormaPagoSeguroHogar.Indefinido);
    }

    public DateTime? FechaEfecto
    {
        get => _fechaEfecto;
        set
        {
            SetProperty(ref _fechaEfecto, value);
            // FechaEfectoString is derived from this value, so its change has to be raised
            // explicitly for bound views to update.
            RaisePropertyChanged(nameof(FechaEfectoString));
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Gives two-digit day and month and a four-digit year, or an empty string when no date is set.
    /// The '/' is written as the current culture's date separator.
    /// </summary>
    public string FechaEfectoString => FechaEfecto?.ToString("dd/MM/yyyy") ?? string.Empty;


    public IMvxAsyncCommand SeleccionarFechaEfectoCommand => _seleccionarFechaEfectoCommand ?? (_seleccionarFechaEfectoCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaEfectoCommand()));
    private async Task ExecuteSeleccionarFechaEfectoCommand()
    {
        try
        {
            // Dates before now cannot be picked, and the picker opens on the current date when
            // none is set yet.
            var config = new DatePickerDialogConfig
            {
                CancelText = GetLocalizedSharedText("Cancelar"),
                OkText = GetLocalizedSharedText("Aceptar"),
                IsCancellable = true,
                MinimumDate = DateTime.Now,
                SelectedDate = FechaEfecto ?? DateTime.Now
            };

            DateTime? date = await _dialogService.DatePickerAsync(config);

            // A null result leaves the current date unchanged.
            if (date.HasValue)
            {
                FechaEfecto = date;
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
        }
    }

    public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));
    private async Task ExecuteContinuarCommand()
    {
        try
        { 
            // The busy flag is cleared in the finally block whatever the outcome.
            IsBusyDocumento = true;
            var _segurosHogarManager = Mvx.IoCProvider.Resolve<ISegurosHogarManager>();

            // The holder is rebuilt from the user's profile each time Continue runs.
            InputParameter.DatosSegurosHogar.AseguradoPrincipal = await GetAseguradoPrincipal();

            InputParameter.DatosSegurosHogar.FechaEfecto = FechaEfecto;
            // Read without a null check. CanExecuteContinuarCommand enables the command only when
            // a method is selected.
            InputParameter.DatosSegurosHogar.FormaPagoSeleccionada = FormaPagoSeleccionado.Value.Key;

            // Obtenemos las modalidades del seguro
            var respuesta = await _segurosHogarManager.ObtenerModalidadSeguroHogar(this.InputParameter?.DatosSegurosHogar);

            // A null or empty error list counts as success. A non-empty RejectedMessage still
            // stops the flow.
            if (respuesta.Errores == null || !respuesta.Errores.Any() )
            {
                if (string.IsNullOrEmpty(respuesta.RejectedMessage))
                {
                    // The server's effective date and payment method replace the values just
                    // chosen, and the first receipt, successive receipt and total premium are
                    // filled in.
                    InputParameter.DatosSegurosHogar.FechaEfecto = respuesta.FechaEfecto;
                    InputParameter.DatosSegurosHogar.PrimerRecibo = respuesta.PrimerRecibo;
                    InputParameter.DatosSegurosHogar.ReciboSucesivo = respuesta.ReciboSucesivo;
                    InputParameter.DatosSegurosHogar.TotalPoliza = respuesta.TotalPoliza;
                    InputParameter.DatosSegurosHogar.FormaPagoSeleccionada = respuesta.FormaDePago;
                    // The same DatosSegurosHogar instance is passed on, so later steps see every
                    // value written here.
                    var args = new SimulacionHogarProteccionDatosViewModelArgs
                    {
                        Flat = this.InputParameter?.Flat,
                        DatosSegurosHogar = this.InputParameter?.DatosSegurosHogar
                    };
                    await _navigationService.Navigate<SimulacionHogarProteccionDatosViewModel, SimulacionHogarProteccionDatosViewModelArgs>(args);
                }
                else
                {
                    // The server rejected the simulation without listing errors, so only its
                    // message is shown.
                    await _navigationService.ShowConfirmationDialogAsync(respuesta.RejectedMessage);
                }
            }
            else
            {
                
                string errores = string.Empty;
                if (respuesta?.Errores != null && respuesta.Errores.Any())
                {
                    foreach (var error in respuesta?.Errores)
                    {
                        if(!string.IsNullOrEmpty(error.Mensaje))
                        {
                        // Empty messages are skipped. For example, errors "A", "" and "B" give "*
                        // A\n* B\n".
                        errores += $"* {error.Mensaje}\n";
                        }
                    }

                    if (!string.IsNullOrEmpty(errores))
                    {
                        await _navigationService.ShowConfirmationDialogAsync(errores);
                    }
                    else
                    {
                        // Used when every error has an empty message.
                        await _navigationService.ShowConfirmationDialogAsync(respuesta.RejectedMessage);
                    }
                }

            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }
    private bool CanExecuteContinuarCommand()
    {
        // The date must be today or later. Only the date part is compared, so a date chosen
        // earlier today stays valid until midnight.
        bool fechaEfectoIgual = FechaEfecto != null && FechaEfecto.Value.Date >= DateTime.Now.Date;
        bool form = FormaPagoSeleccionado != null && FormaPagoSeleccionado.Value.Key != FormaPagoSeguroHogar.Indefinido;
        return form && fechaEfectoIgual;
    }

    /// <summary>
    /// Builds the insured holder from the current user's contact data, splitting the surname into
    /// two fields. Direccion fills both address fields and Localidad fills both town fields.
    /// </summary>
    public async Task<AseguradoPrincipal> GetAseguradoPrincipal()
    {
        var servi = Mvx.IoCProvider.Resolve<TorteZa.Core.JaltatixManagers.Usuario.IUsuarioManager>();
        GetDatosUsuarioResponse datosUsuario = await servi.GetDatosUsuario();

        // The surname is split on spaces and one-letter tokens are dropped, for example "de la
        // Fuente Ruiz" gives "de", "la", "Fuente", "Ruiz". Note that "y" would be dropped. If the
        // surname is null, apellidos is empty.
        IEnumerable<string>? apellidos = datosUsuario?.DatosContacto?.Apellidos?.Split(' ').Where(w => w.Length > 1) ?? Enumerable.Empty<string>();
        // For "de la Fuente Ruiz" this gives apellido1 "de" and apellido2 "la Fuente Ruiz". Both
        // fall back to a single space when empty.
        string apellido1 = apellidos.Any() ? apellidos.ElementAt(0) : " ";
        string apellido2 = string.Join(" ", apellidos.Skip(1));

        AseguradoPrincipal aseguradoPrincipal = new()
        {
            Nombre = datosUsuario?.DatosContacto?.Nombre,
            Apellido1 = apellido1,
            Apellido2 = !string.IsNullOrEmpty(apellido2) ? apellido2 : " ",
            Direccion = datosUsuario?.DatosContacto?.Direccion,
            Domicilio = datosUsuario?.DatosContacto?.Direccion,
            CodigoPostal = datosUsuario?.DatosContacto?.CodigoPostal,
            FechaNacimiento = datosUsuario.DatosContacto.FechaNacimiento.Value,
            Localidad = datosUsuario?.DatosContacto?.Localidad,
            Poblacion = datosUsuario?.DatosContacto?.Localidad,
            Provincia = datosUsuario?.DatosContacto?.Provincia,
            Telefono = datosUsuario?.DatosContacto?.Telefono,
            Sexo = datosUsuario.DatosContacto.Sexo == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.Sexo.Hombre ? Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Sexo.Hombre : Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Sexo.Mujer
        };



        return aseguradoPrincipal;
    }

    /// <summary>
    /// Records step 6 of the home insurance simulation as "en curso", tagged with the product,
    /// origin and transaction ID from Flat. Runs only when the earlier Initialize steps did not
    /// throw.
    /// </summary>
    private void SimulacionHogarFormaPagoFlat()
    {
        TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("seguros", "seguro de hogar", "6 forma de pago", "", "", "")
            .WithProductType("seguros")
            .WithProcessStep("6")
            .WithProcessType("simulacion")
            .WithProcessStatus("en curso")
            .WithProcessName("simulacion seguro de hogar")
            .WithProductName(this.InputParameter?.Flat?.ProductName)
            .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
            .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
            .WithEvent(6, InputParameter?.Flat?.TransactionId)
            .Build());
    }

}
