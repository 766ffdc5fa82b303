/*
 * Drives a multi-step cash withdrawal form. The user picks an account, enters a recipient and
 * chooses home delivery or office pickup. Home delivery then needs an address before the amount,
 * and office pickup goes straight to the amount; a send request is then built and the detail
 * screen opened. Initialize loads the accounts and the limits and fees for each delivery type,
 * then may replay a saved form through the same step commands a user would tap. Property setters
 * recompute derived text and re-query command state, while the Expanded setters keep one section
 * open at a time. ContinuarCommand sends the request, attaches the response to the form and
 * navigates on.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Holds the whole state of the withdrawal form. The arguments can carry a title, analytics
/// context, a previous form to preload and a repeat flag; each use of InputParameter is
/// null-checked except inside PrecargaDatos, which runs only after a non-null Formulario was found.
/// </summary>
public class CorreosCashSacarEfectivoViewModel
    : BaseReturnableWizardViewModel<CorreosCashSacarEfectivoViewModelArgs>
{
    /// <summary>
    /// Analytics context used by every TrackState call and passed on to the detail screen.
    /// Initialize sets it from the arguments or falls back to a default process origin, and
    /// analytics calls still read it with ?. in case they run before that.
    /// </summary>
    private PropiedadesFlat flat;

    protected override bool IsNonReturnableCheckpoint => false;

    public override bool UsarAspaParaCancelar => true;

    public CorreosCashSacarEfectivoViewModel() { }

    /// <summary>
    /// Order matters here. Accounts load first, because a single account is selected and the form
    /// advances automatically. Limits and fees load next. A saved form is replayed last, because
    /// PrecargaDatos ends by setting Importe, and ValidarImporte reads the limit view models, which
    /// are null until the lines below assign them.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            // Set after base.Initialize and cleared in finally, so it is reset on success, on the
            // early return for no accounts, and on any caught exception.
            IsBusy = true;
            Title = InputParameter?.Title ?? GetLocalizedText("Title");
            // Without passed-in analytics context, every analytics state from this screen still
            // reports a process origin.
            flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "todas las operativas" };

            // The account section starts enabled and open. Each later section is enabled only when
            // the command of the step before it runs, and the reset methods disable them again.
            CuentasEnabled = CuentasExpanded = true;

            await LoadCuentas();
            // LoadCuentas assigns Cuentas only when the manager returns a non-empty result, so
            // Cuentas can be null here. Both a null list and an empty mapped list end the screen
            // with an alert.
            if (Cuentas == null || !Cuentas.Any())
            {
                await _dialogService.AlertAsync("No dispone de cuentas para esta operación", "", "Ok");
                await _navigationService.Close(this);
                // The return still passes through finally, so IsBusy is cleared before leaving.
                return;
            }

            // The manager is resolved from the MvvmCross container where it is used, like the
            // other managers here. A null response or missing parameter groups throws on the next
            // lines and goes to the catch below.
            var correosCashManager = Mvx.IoCProvider.Resolve<ICorreosCashManager>();
            var parametrosEnvioCorreosCashResponse = await correosCashManager.GetParametrosEnvio();

            // Datos Importe específicos de envío a domicilio
            ImporteMinDomicilio = new AmountViewModel(
                Convert.ToDouble(
                    parametrosEnvioCorreosCashResponse.ParametrosEnvioDomicilio.ImporteMinimoOperacion
                ),
                "€"
            );
            // The values are assigned through the properties rather than the fields. Each setter
            // also formats its matching display string (ImporteMaxDomicilioStr and so on) from a
            // localized pattern.
            ImporteMaxDomicilio = new AmountViewModel(
                Convert.ToDouble(
                    parametrosEnvioCorreosCashResponse.ParametrosEnvioDomicilio.ImporteMaximoOperacion
                ),
                "€"
            );

            // This fee is also formatted into InfoComision and ComisionAplicada when the address
            // step of home delivery is completed.
            ComisionDomicilio = new AmountViewModel(
                Convert.ToDouble(
                    parametrosEnvioCorreosCashResponse.ParametrosEnvioDomicilio.ComisionMaxima
                ),
                "€"
            );

            // Datos Importe específicos de envío a oficina
            ImporteMinOficina = new AmountViewModel(
                Convert.ToDouble(
                    parametrosEnvioCorreosCashResponse.ParametrosEnvioOficina.ImporteMinimoOperacion
                ),
                "€"
            );
            // The office limits are the ones ValidarImporte applies whenever home delivery is not
            // selected.
            ImporteMaxOficina = new AmountViewModel(
                Convert.ToDouble(
                    parametrosEnvioCorreosCashResponse.ParametrosEnvioOficina.ImporteMaximoOperacion
                ),
                "€"
            );
            // This fee feeds InfoComision and ComisionAplicada when office pickup advances from
            // the delivery-type step.
            ComisionOficina = new AmountViewModel(
                Convert.ToDouble(parametrosEnvioCorreosCashResponse.ParametrosEnvioOficina.ComisionMaxima),
                "€"
            );

            // A saved form is replayed only after all six amount view models exist, since the
            // replay ends by setting Importe and triggering validation against them.
            if (InputParameter?.Formulario != null)
            {
                await PrecargaDatos();
            }
        }
        catch (Exception ex)
        {
            // Any failure while loading goes to the shared error handler, including the accounts
            // call, the parameters call or the replay. The second argument is true here, while
            // every step command in this class passes false.
            await HandleTalvotixError(
                ex,
                true,
                "Client Operation",
                "",
                -1,
                "https://www.bank.example/forms/informacion"
            );
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Fetches the user's accounts and maps them to item view models. When exactly one account
    /// remains after mapping, it is selected and the form advances to the recipient step, so the
    /// user is not asked to choose from one item.
    /// </summary>
    private async Task LoadCuentas()
    {
        ICuentasManager cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();

        // A null or empty result leaves Cuentas untouched (null on first load), and Initialize
        // then closes the screen.
        IEnumerable<CuentaManagerModel> cuentasTemp = await cuentasManager.GetMisCuentas();

        if (cuentasTemp != null && cuentasTemp.Any())
        {
            // The mapped list, not the raw manager result, is what Initialize tests for emptiness
            // and what the user chooses from.
            Cuentas = cuentasManager.MappingCuentasCorrientesSinMeta(cuentasTemp.ToList());
        }

        // On a null list the null-conditional yields a null count, which is not equal to 1, so no
        // automatic selection happens.
        if (Cuentas?.Count == 1)
        {
            // Goes through the command rather than setting CuentaSeleccionada, so the IsSelected
            // flags, the field reset, the analytics state and the audit event all happen as for a
            // tap. SiguienteCuentaCommand then opens the recipient section, which collapses the
            // account section.
            await SeleccionarCuentaCommand.ExecuteAsync(Cuentas[0]);
            await SiguienteCuentaCommand.ExecuteAsync();
        }
    }

    /// <summary>
    /// Replays a saved form. It finds the account whose Iban equals the saved Cuenta, then runs
    /// each step command in the order a user would, setting the fields between steps. Each step
    /// therefore gets the same side effects as manual input: sections enabled and expanded,
    /// analytics and audit events. If no account matches, nothing is preloaded and the user starts
    /// from the account step with the form as Initialize left it.
    /// </summary>
    private async Task PrecargaDatos()
    {
        // Yields null both when no account matches the IBAN and when Cuentas is null.
        var cuenta = Cuentas?.Where(c => c.Iban == InputParameter.Formulario.Cuenta).FirstOrDefault();
        if (cuenta is not null)
        {
            // Selecting the account runs ResetCamposSeleccionarCuenta, which clears the recipient
            // fields. The names are therefore set after this call and before
            // SiguienteDestinatarioCommand, whose can-execute check reads them.
            await SeleccionarCuentaCommand.ExecuteAsync(cuenta);
            await SiguienteCuentaCommand.ExecuteAsync();
            NombreDestinatario = InputParameter.Formulario.Nombre;
            PrimerApellidoDestinatario = InputParameter.Formulario.PrimerApellido;
            SegundoApellidoDestinatario = InputParameter.Formulario.SegundoApellido;
            await SiguienteDestinatarioCommand.ExecuteAsync();
            // Any saved TipoEnvio other than home delivery is replayed as office pickup.
            if (InputParameter.Formulario.TipoEnvio == TipoOrden.EnviarDomicilioEfectivoCorreosCash)
            {
                // Selecting the delivery type runs ResetCamposTipoRetirada, which clears the
                // address and amount. Those fields are therefore filled only after this call.
                await SeleccionarEnvioDomicilioCommand.ExecuteAsync();
                await SiguienteTipoRetiradaCommand.ExecuteAsync();

                DireccionDestinatario  = InputParameter.Formulario.Direccion;
                CodigoPostalDestinatario = InputParameter.Formulario.CodigoPostal;
                LocalidadDestinatario = InputParameter.Formulario.Localidad;
                // Advancing the address step enables the amount section and fills the balance hint
                // and home-delivery fee texts before Importe is assigned below.
                await SiguienteDireccionDestinatarioCommand.ExecuteAsync();
                // Formatting uses es-ES with no grouping, so 1000 becomes "1000,00", which
                // ValidarImporte accepts.
                Importe = InputParameter.Formulario.Importe.AmountValue.ToString("0.00", CultureInfo.GetCultureInfo("es-ES"));
            }
            else
            {
                // Office pickup has no address step. SiguienteTipoRetiradaCommand itself opens the
                // amount section and sets the office fee texts, and the amount is set right after
                // it.
                await SeleccionarEnvioOficinaCorreosCommand.ExecuteAsync();
                await SiguienteTipoRetiradaCommand.ExecuteAsync();
                Importe = InputParameter.Formulario.Importe.AmountValue.ToString("0.00", CultureInfo.GetCultureInfo("es-ES"));

            }
        }
    }

    #region Cuentas

    /// <summary>
    /// Lista de cuentas del cliente
    /// </summary>
    private List<CuentaItemViewModel> cuentas;
    public List<CuentaItemViewModel> Cuentas
    {
        get => cuentas;
        set => SetProperty(ref cuentas, value);
    }

    private CuentaItemViewModel cuentaSeleccionada;
    /// <summary>
    /// Both SiguienteCuentaCommand and ContinuarCommand require a selected account, so both are
    /// re-queried on each change.
    /// </summary>
    public CuentaItemViewModel CuentaSeleccionada
    {
        get => cuentaSeleccionada;
        set
        {
            SetProperty(ref cuentaSeleccionada, value);
            SiguienteCuentaCommand?.RaiseCanExecuteChanged();
            ContinuarCommand?.RaiseCanExecuteChanged();
        }
    }

    private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
    /// <summary>
    /// Created on first access and cached through ??=. The RaiseCanExecuteChanged calls in the
    /// setters therefore reach the same instance the view is bound to.
    /// </summary>
    public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand =>
        _seleccionarCuentaCommand
        ??= new MvxAsyncCommand<CuentaItemViewModel>(
            async (cuenta) =>
            {
                await ExecuteSeleccionarCuentaCommand(cuenta);
            },
            (cuenta) => CanExecuteSeleccionarCuentaCommand()
        );

    /// <summary>
    /// Clears IsSelected on every account before marking the chosen one, so only one item is
    /// highlighted. It then resets all later fields, so a recipient, delivery type or amount
    /// entered for another account does not carry over. A null Cuentas or a null argument throws
    /// inside the try and goes to the error handler.
    /// </summary>
    private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
    {
        try
        {
            foreach (var item in Cuentas)
                item.IsSelected = false;

            cuenta.IsSelected = true;

            CuentaSeleccionada = cuenta;
            ResetCamposSeleccionarCuenta();
            RegistrarSeleccionarCuentaSacarEfectivoFlat();
            // The audit call is not awaited, so the command finishes without waiting for it.
            Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.CorreosCashSacarEfectivoElecciónCuenta).LogExceptions();

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(
                ex,
                false,
                "Client Operation",
                "",
                -1,
                "https://www.bank.example/forms/informacion"
            );
        }
    }

    /// <summary>
    /// The account list can always be tapped. Re-selecting an account is allowed and resets the
    /// later steps again.
    /// </summary>
    private bool CanExecuteSeleccionarCuentaCommand()
    {
        return true;
    }

    /// <summary>
    /// Returns the form to its state right after an account is chosen. Recipient, delivery type,
    /// address and amount are cleared, and their sections are disabled and hidden. Clearing the
    /// delivery flags re-queries SiguienteTipoRetiradaCommand through their setters. Setting
    /// Importe to empty makes ValidarImporte take its early branch, which reads no limits, so this
    /// reset is safe during LoadCuentas before the limits are loaded.
    /// </summary>
    private void ResetCamposSeleccionarCuenta()
    {
        NombreDestinatario = string.Empty;
        PrimerApellidoDestinatario = string.Empty;
        SegundoApellidoDestinatario = string.Empty;
        NombreCompleto = string.Empty;

        // Both flags false is a valid state. The setters clear the other flag only when a value
        // becomes true, so this assignment causes no further changes.
        EnvioDomicilioSeleccionado = EnvioOficinaCorreosSeleccionado = false;

        DireccionDestinatario =
            CompletarDireccionDestinatario =
            CodigoPostalDestinatario =
            LocalidadDestinatario =
            DireccionCompleta =
            CPLocalidad =
                string.Empty;

        Importe = ImporteError = string.Empty;

        // DestinatarioEnabled is cleared too, and SiguienteCuentaCommand turns it back on. The
        // user must therefore confirm the account again before editing the recipient.
        DireccionDestinatarioEnabled =
            ImporteEnabled =
            DestinatarioEnabled =
            TipoRetiradaEnabled =
                false;

        DireccionDestinatarioVisible = ImporteVisible = false;
    }

    private IMvxAsyncCommand _siguienteCuentaCommand;

    public IMvxAsyncCommand SiguienteCuentaCommand =>
        _siguienteCuentaCommand
        ??= new MvxAsyncCommand(
            async () =>
            {
                await ExecuteSiguienteCuentaCommand();
            },
            () => CanExecuteSiguienteCuentaCommand()
        );

    /// <summary>
    /// Only enables and opens the recipient section. Setting DestinatarioExpanded true collapses
    /// the account section and every later one through the accordion setters.
    /// </summary>
    private async Task ExecuteSiguienteCuentaCommand()
    {
        try
        {
            DestinatarioEnabled = DestinatarioExpanded = true;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(
                ex,
                false,
                "Client Operation",
                "",
                -1,
                "https://www.bank.example/forms/informacion"
            );
        }
    }

    /// <summary>
    /// Kept current by the CuentaSeleccionada setter, which raises CanExecuteChanged on every
    /// change.
    /// </summary>
    private bool CanExecuteSiguienteCuentaCommand()
    {
        return CuentaSeleccionada != null;
    }
    #endregion Cuentas

    #region Importes y comisiones

    private AmountViewModel _importeMinDomicilio;

    /// <summary>
    /// Each limit and fee setter formats its display label from a localized pattern, passing the
    /// amount's ToString as the first argument. Because value.ToString() is called on the assigned
    /// value, these properties must never be set to null.
    /// </summary>
    public AmountViewModel ImporteMinDomicilio
    {
        get => _importeMinDomicilio;
        set
        {
            SetProperty(ref _importeMinDomicilio, value);
            ImporteMinDomicilioStr = string.Format(
                GetLocalizedText("ImporteMinimo"),
                value.ToString()
            );
        }
    }

    private string _importeMinDomicilioStr;
    public string ImporteMinDomicilioStr
    {
        get => _importeMinDomicilioStr;
        set => SetProperty(ref _importeMinDomicilioStr, value);
    }

    private AmountViewModel _importeMaxDomicilio;
    public AmountViewModel ImporteMaxDomicilio
    {
        get => _importeMaxDomicilio;
        set
        {
            SetProperty(ref _importeMaxDomicilio, value);
            ImporteMaxDomicilioStr = string.Format(
                GetLocalizedText("ImporteMaximo"),
                value.ToString()
            );
        }
    }

    private string _importeMaxDomicilioStr;
    public string ImporteMaxDomicilioStr
    {
        get => _importeMaxDomicilioStr;
        set => SetProperty(ref _importeMaxDomicilioStr, value);
    }

    /// <summary>
    /// The Str label is for display, while ExecuteSiguienteDireccionDestinatarioCommand passes the
    /// view model itself into InfoComision and ComisionAplicada.
    /// </summary>
    private AmountViewModel _comisionDomicilio;
    public AmountViewModel ComisionDomicilio
    {
        get => _comisionDomicilio;
        set
        {
            SetProperty(ref _comisionDomicilio, value);
            ComisionDomicilioStr = string.Format(GetLocalizedText("Comision"), value.ToString());
        }
    }

    private string _comisionDomicilioStr;
    public string ComisionDomicilioStr
    {
        get => _comisionDomicilioStr;
        set => SetProperty(ref _comisionDomicilioStr, value);
    }

    /// <summary>
    /// ValidarImporte uses the office minimum and maximum whenever EnvioDomicilioSeleccionado is
    /// false.
    /// </summary>
    private AmountViewModel _importeMinOficina;
    public AmountViewModel ImporteMinOficina
    {
        get => _importeMinOficina;
        set
        {
            SetProperty(ref _importeMinOficina, value);
            ImporteMinOficinaStr = string.Format(
                GetLocalizedText("ImporteMinimo"),
                value.ToString()
            );
        }
    }

    private string _importeMinOficinaStr;
    public string ImporteMinOficinaStr
    {
        get => _importeMinOficinaStr;
        set => SetProperty(ref _importeMinOficinaStr, value);
    }

    private AmountViewModel _importeMaxOficina;
    public AmountViewModel ImporteMaxOficina
    {
        get => _importeMaxOficina;
        set
        {
            SetProperty(ref _importeMaxOficina, value);
            ImporteMaxOficinaStr = string.Format(
                GetLocalizedText("ImporteMaximo"),
                value.ToString()
            );
        }
    }

    private string _importeMaxOficinaStr;
    public string ImporteMaxOficinaStr
    {
        get => _importeMaxOficinaStr;
        set => SetProperty(ref _importeMaxOficinaStr, value);
    }

    private AmountViewModel _comisionOficina;
    public AmountViewModel ComisionOficina
    {
        get => _comisionOficina;
        set
        {
            SetProperty(ref _comisionOficina, value);
            ComisionOficinaStr = string.Format(GetLocalizedText("Comision"), value.ToString());
        }
    }

    private string _comisionOficinaStr;
    public string ComisionOficinaStr
    {
        get => _comisionOficinaStr;
        set => SetProperty(ref _comisionOficinaStr, value);
    }

    #endregion Importes y comisiones

    #region Destinatario

    private string _nombreDestinatario;
    /// <summary>
    /// Each name change refreshes both NombreCompleto and the address summary, because
    /// ActualizarDireccionCompleta also requires the first name and first surname. It then
    /// re-queries every command whose condition reads the name.
    /// </summary>
    public string NombreDestinatario
    {
        get => _nombreDestinatario;
        set
        {
            SetProperty(ref _nombreDestinatario, value);

            ActualizarNombreCompleto();
            SiguienteDestinatarioCommand?.RaiseCanExecuteChanged();
            ActualizarDireccionCompleta();
            SiguienteDireccionDestinatarioCommand?.RaiseCanExecuteChanged();
            ContinuarCommand?.RaiseCanExecuteChanged();
        }
    }

    private string _primerApellidoDestinatario;
    /// <summary>
    /// Handled like the first name: the first surname is required by the recipient step, the
    /// address step and ContinuarCommand.
    /// </summary>
    public string PrimerApellidoDestinatario
    {
        get => _primerApellidoDestinatario;
        set
        {
            SetProperty(ref _primerApellidoDestinatario, value);

            ActualizarNombreCompleto();
            SiguienteDestinatarioCommand?.RaiseCanExecuteChanged();
            ActualizarDireccionCompleta();
            SiguienteDireccionDestinatarioCommand?.RaiseCanExecuteChanged();
            ContinuarCommand?.RaiseCanExecuteChanged();
        }
    }

    private string _segundoApellidoDestinatario;
    /// <summary>
    /// The second surname is optional and gates no command; it is joined into NombreCompleto only
    /// when it is not blank.
    /// </summary>
    public string SegundoApellidoDestinatario
    {
        get => _segundoApellidoDestinatario;
        set
        {
            SetProperty(ref _segundoApellidoDestinatario, value);

            ActualizarNombreCompleto();
            SiguienteDestinatarioCommand?.RaiseCanExecuteChanged();
            ActualizarDireccionCompleta();
            SiguienteDireccionDestinatarioCommand?.RaiseCanExecuteChanged();
            ContinuarCommand?.RaiseCanExecuteChanged();
        }
    }

    private string _nombreCompleto;
    public string NombreCompleto
    {
        get => _nombreCompleto;
        set => SetProperty(ref _nombreCompleto, value);
    }

    /// <summary>
    /// Builds the display name only once both the first name and the first surname are present,
    /// joining the non-blank parts with single spaces. For example, "Luis", "Mora" and "" give
    /// "Luis Mora", and "Luis", "Mora" and "Paz" give "Luis Mora Paz". If either required part is
    /// missing, the result is empty.
    /// </summary>
    private void ActualizarNombreCompleto()
    {
        if (!string.IsNullOrEmpty(NombreDestinatario) && !string.IsNullOrEmpty(PrimerApellidoDestinatario))
        {
            NombreCompleto = string.Join(" ", new[] { NombreDestinatario, PrimerApellidoDestinatario, SegundoApellidoDestinatario }.Where(s => !string.IsNullOrWhiteSpace(s)).ToArray());
        }
        else
        {
            NombreCompleto = string.Empty;
        }
    }

    private IMvxAsyncCommand _siguienteDestinatarioCommand;

    public IMvxAsyncCommand SiguienteDestinatarioCommand =>
        _siguienteDestinatarioCommand
        ??= new MvxAsyncCommand(
            async () =>
            {
                await ExecuteSiguienteDestinatarioCommand();
            },
            () => CanExecuteSiguienteDestinatarioCommand()
        );

    /// <summary>
    /// Enables and opens the delivery-type section, which collapses the recipient section. It then
    /// records the step 2 analytics state and the recipient audit event.
    /// </summary>
    private async Task ExecuteSiguienteDestinatarioCommand()
    {
        try
        {
            TipoRetiradaEnabled = TipoRetiradaExpanded = true;
            RegistrarSeleccionarDestinatarioSacarEfectivoFlat();
            Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.CorreosCashSacarEfectivoDestinatario).LogExceptions();

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(
                ex,
                false,
                "Client Operation",
                "",
                -1,
                "https://www.bank.example/forms/informacion"
            );
        }
    }

    /// <summary>
    /// Uses the same two-field condition as ActualizarNombreCompleto; the second surname is not
    /// required.
    /// </summary>
    private bool CanExecuteSiguienteDestinatarioCommand()
    {
        return !string.IsNullOrEmpty(NombreDestinatario)
            && !string.IsNullOrEmpty(PrimerApellidoDestinatario);
    }
    #endregion Destinatario

    #region Tipo de retirada

    private bool _envioDomicilioSeleccionado;
    /// <summary>
    /// The two delivery flags exclude each other. Setting one true sets the other false, and that
    /// setter does nothing further because its new value is false. Both can be false, as after a
    /// reset, and then SiguienteTipoRetiradaCommand is disabled.
    /// </summary>
    public bool EnvioDomicilioSeleccionado
    {
        get => _envioDomicilioSeleccionado;
        set
        {
            SetProperty(ref _envioDomicilioSeleccionado, value);
            SiguienteTipoRetiradaCommand?.RaiseCanExecuteChanged();
            if (value)
            {
                EnvioOficinaCorreosSeleccionado = false;
            }
        }
    }

    private bool _envioOficinaCorreosSeleccionado;
    /// <summary>
    /// Mirrors EnvioDomicilioSeleccionado. When this flag is true, the office limits and fees apply
    /// in ValidarImporte and in SiguienteTipoRetiradaCommand.
    /// </summary>
    public bool EnvioOficinaCorreosSeleccionado
    {
        get => _envioOficinaCorreosSeleccionado;
        set
        {
            SetProperty(ref _envioOficinaCorreosSeleccionado, value);
            SiguienteTipoRetiradaCommand?.RaiseCanExecuteChanged();
            if (value)
            {
                EnvioDomicilioSeleccionado = false;
            }
        }
    }

    private IMvxAsyncCommand _SeleccionarEnvioDomicilioCommand;

    public IMvxAsyncCommand SeleccionarEnvioDomicilioCommand =>
        _SeleccionarEnvioDomicilioCommand
        ??= new MvxAsyncCommand(
            async () =>
            {
                await ExecuteSeleccionarEnvioDomicilioCommand();
            },
            () => CanExecuteSeleccionarEnvioDomicilioCommand()
        );

    /// <summary>
    /// Choosing either delivery type discards any address and amount entered so far. The two types
    /// have different limits, and only home delivery needs an address, so earlier input may not fit
    /// the new type.
    /// </summary>
    private async Task ExecuteSeleccionarEnvioDomicilioCommand()
    {
        try
        {
            // The flag is set before the reset. Its setter clears the office flag and re-queries
            // SiguienteTipoRetiradaCommand.
            EnvioDomicilioSeleccionado = true;
            ResetCamposTipoRetirada();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(
                ex,
                false,
                "Client Operation",
                "",
                -1,
                "https://www.bank.example/forms/informacion"
            );
        }
    }

    private bool CanExecuteSeleccionarEnvioDomicilioCommand()
    {
        return true;
    }

    private IMvxAsyncCommand _SeleccionarEnvioOficinaCorreosCommand;

    public IMvxAsyncCommand SeleccionarEnvioOficinaCorreosCommand =>
        _SeleccionarEnvioOficinaCorreosCommand
        ??= new MvxAsyncCommand(
            async () =>
            {
                await ExecuteSeleccionarEnvioOficinaCorreosCommand();
            },
            () => CanExecuteSeleccionarEnvioOficinaCorreosCommand()
        );

    /// <summary>
    /// Same as the home-delivery selection, but sets the office flag; its setter clears the home
    /// flag.
    /// </summary>
    private async Task ExecuteSeleccionarEnvioOficinaCorreosCommand()
    {
        try
        {
            EnvioOficinaCorreosSeleccionado = true;
            ResetCamposTipoRetirada();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(
                ex,
                false,
                "Client Operation",
                "",
                -1,
                "https://www.bank.example/forms/informacion"
            );
        }
    }

    private bool CanExecuteSeleccionarEnvioOficinaCorreosCommand()
    {
        return true;
    }

    /// <summary>
    /// A narrower reset than ResetCamposSeleccionarCuenta. The recipient name and the chosen
    /// delivery type are kept, while the address, the amount and their sections are cleared,
    /// disabled and hidden.
    /// </summary>
    private void ResetCamposTipoRetirada()
    {
        DireccionDestinatario =
            CompletarDireccionDestinatario =
            CodigoPostalDestinatario =
            LocalidadDestinatario =
            DireccionCompleta =
            CPLocalidad =
                string.Empty;

        Importe = ImporteError = string.Empty;

        DireccionDestinatarioEnabled = ImporteEnabled = false;
        DireccionDestinatarioVisible = ImporteVisible = false;
    }

    private IMvxAsyncCommand _SiguienteTipoRetiradaCommand;

    public IMvxAsyncCommand SiguienteTipoRetiradaCommand =>
        _SiguienteTipoRetiradaCommand
        ??= new MvxAsyncCommand(
            async () =>
            {
                await ExecuteSiguienteTipoRetiradaCommand();
            },
            () => CanExecuteSiguienteTipoRetiradaCommand()
        );

    /// <summary>
    /// For home delivery, this shows both the address and amount sections but enables and opens
    /// only the address; the amount is enabled later by SiguienteDireccionDestinatarioCommand. For
    /// office pickup, it skips the address and goes straight to the amount. It fills the balance
    /// hint and office fee texts, and records the step 4 office analytics state here, since there
    /// is no address step.
    /// </summary>
    private async Task ExecuteSiguienteTipoRetiradaCommand()
    {
        try
        {
            // The step 3 analytics state is recorded for both delivery types before branching.
            RegistrarSeleccionarTipoRetiradaSacarEfectivoFlat();
            if (EnvioDomicilioSeleccionado)
            {
                DireccionDestinatarioEnabled = DireccionDestinatarioExpanded = true;

                DireccionDestinatarioVisible = ImporteVisible = true;
            }
            else
            {
                ImporteVisible = ImporteEnabled = ImporteExpanded = true;
                // When the account has no SaldoCapital, the ?. passes null, which string.Format
                // renders as an empty string.
                ImporteAyuda = string.Format(
                    GetLocalizedText("SaldoCuenta"),
                    CuentaSeleccionada?.SaldoCapital?.ToString()
                );
                // ComisionOficina is passed as the view model, and string.Format converts it to
                // text when building the message.
                InfoComision = string.Format(GetLocalizedText("InfoComision"), ComisionOficina);
                ComisionAplicada = string.Format(
                    GetLocalizedText("ComisionAplicada"),
                    ComisionOficina
                );
                RegistrarSeleccionarDireccionDestinatarioOficinaSacarEfectivoFlat();
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(
                ex,
                false,
                "Client Operation",
                "",
                -1,
                "https://www.bank.example/forms/informacion"
            );
        }
    }

    /// <summary>
    /// Re-queried by both delivery flag setters, so this step becomes available as soon as either
    /// type is chosen.
    /// </summary>
    private bool CanExecuteSiguienteTipoRetiradaCommand()
    {
        return EnvioDomicilioSeleccionado || EnvioOficinaCorreosSeleccionado;
    }
    #endregion Tipo de retirada

    #region Dirección destinatario

    private string _direccionDestinatario;
    /// <summary>
    /// Each address field change recomputes the two summary lines and re-queries both the
    /// address-step command and ContinuarCommand.
    /// </summary>
    public string DireccionDestinatario
    {
        get => _direccionDestinatario;
        set
        {
            SetProperty(ref _direccionDestinatario, value);

            ActualizarDireccionCompleta();
            SiguienteDireccionDestinatarioCommand?.RaiseCanExecuteChanged();
            ContinuarCommand?.RaiseCanExecuteChanged();
        }
    }

    private string _completarDireccionDestinatario;
    public string CompletarDireccionDestinatario
    {
        get => _completarDireccionDestinatario;
        set
        {
            SetProperty(ref _completarDireccionDestinatario, value);

            ActualizarDireccionCompleta();
            SiguienteDireccionDestinatarioCommand?.RaiseCanExecuteChanged();
            ContinuarCommand?.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Validates before storing. A non-empty value must be 5 characters long and parse as an int:
    /// "12345" passes, while "1234" or "12A45" set the localized error. An empty value clears the
    /// error and leaves the emptiness check to the commands. The error setter recomputes the
    /// summary and re-queries the commands while the old code is still stored, so the same work is
    /// repeated below once the new value is set.
    /// </summary>
    private string _codigoPostalDestinatario;
    public string CodigoPostalDestinatario
    {
        get => _codigoPostalDestinatario;
        set
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (value.Length != 5 || !int.TryParse(value, out int _))
                    CodigoPostalDestinatarioError = GetLocalizedText("CodigoPostalError");
                else
                    CodigoPostalDestinatarioError = string.Empty;
            }
            else
                CodigoPostalDestinatarioError = string.Empty;

            SetProperty(ref _codigoPostalDestinatario, value);

            ActualizarDireccionCompleta();
            SiguienteDireccionDestinatarioCommand?.RaiseCanExecuteChanged();
            ContinuarCommand?.RaiseCanExecuteChanged();
        }
    }

    private string _codigoPostalDestinatarioError;
    /// <summary>
    /// An empty error is required by ActualizarDireccionCompleta, by the address-step command and
    /// by ContinuarCommand for home delivery, so every change to it re-queries them.
    /// </summary>
    public string CodigoPostalDestinatarioError
    {
        get => _codigoPostalDestinatarioError;
        set
        {
            SetProperty(ref _codigoPostalDestinatarioError, value);
            ActualizarDireccionCompleta();
            SiguienteDireccionDestinatarioCommand?.RaiseCanExecuteChanged();
            ContinuarCommand?.RaiseCanExecuteChanged();
        }
    }

    private string _localidadDestinatario;
    public string LocalidadDestinatario
    {
        get => _localidadDestinatario;
        set
        {
            SetProperty(ref _localidadDestinatario, value);
            ActualizarDireccionCompleta();
            SiguienteDireccionDestinatarioCommand?.RaiseCanExecuteChanged();
            ContinuarCommand?.RaiseCanExecuteChanged();
        }
    }

    private string _direccionCompleta;
    public string DireccionCompleta
    {
        get => _direccionCompleta;
        set => SetProperty(ref _direccionCompleta, value);
    }

    private string _CPLocalidad;
    public string CPLocalidad
    {
        get => _CPLocalidad;
        set => SetProperty(ref _CPLocalidad, value);
    }

    /// <summary>
    /// Produces the two summary lines only when every field the address step needs is present and
    /// the postal code has no error; otherwise both lines are empty. The optional complement is
    /// joined only when it is not blank. For example, "Calle Sol 3" and "2B" give "Calle Sol 3 2B",
    /// and CPLocalidad joins code and town, for example "12345 Villanueva".
    /// </summary>
    private void ActualizarDireccionCompleta()
    {
        if (!string.IsNullOrEmpty(NombreDestinatario) && !string.IsNullOrEmpty(PrimerApellidoDestinatario) && !string.IsNullOrEmpty(DireccionDestinatario) && !string.IsNullOrEmpty(CodigoPostalDestinatario) && string.IsNullOrEmpty(CodigoPostalDestinatarioError) && !string.IsNullOrEmpty(LocalidadDestinatario))
        {
            DireccionCompleta = string.Join(" ", new[] { DireccionDestinatario, CompletarDireccionDestinatario }.Where(s => !string.IsNullOrWhiteSpace(s)).ToArray());
            CPLocalidad = string.Join(" ", new[] { CodigoPostalDestinatario, LocalidadDestinatario }.Where(s => !string.IsNullOrWhiteSpace(s)).ToArray());
        }
        else
        {
            DireccionCompleta = CPLocalidad = string.Empty;
        }
    }

    private IMvxAsyncCommand _siguienteDireccionDestinatarioCommand;

    public IMvxAsyncCommand SiguienteDireccionDestinatarioCommand =>
        _siguienteDireccionDestinatarioCommand
        ??= new MvxAsyncCommand(
            async () =>
            {
                await ExecuteSiguienteDireccionDestinatarioCommand();
            },
            () => CanExecuteSiguienteDireccionDestinatarioCommand()
        );

    /// <summary>
    /// Enables and opens the amount section; ImporteVisible was already set by the delivery-type
    /// step. It then fills the balance hint and the home-delivery fee texts, logs the address audit
    /// event and records the step 4 home analytics state.
    /// </summary>
    private async Task ExecuteSiguienteDireccionDestinatarioCommand()
    {
        try
        {
            ImporteEnabled = ImporteExpanded = true;
            ImporteAyuda = string.Format(
                GetLocalizedText("SaldoCuenta"),
                CuentaSeleccionada?.SaldoCapital?.ToString()
            );
            InfoComision = string.Format(GetLocalizedText("InfoComision"), ComisionDomicilio);
            ComisionAplicada = string.Format(
                GetLocalizedText("ComisionAplicada"),
                ComisionDomicilio
            );
            Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.CorreosCashSacarADomicilioDomicilio).LogExceptions();
            RegistrarSeleccionarDireccionDestinatarioDomicilioSacarEfectivoFlat();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(
                ex,
                false,
                "Client Operation",
                "",
                -1,
                "https://www.bank.example/forms/informacion"
            );
        }
    }

    /// <summary>
    /// Applies the same conditions that ActualizarDireccionCompleta uses to build the summary
    /// lines.
    /// </summary>
    private bool CanExecuteSiguienteDireccionDestinatarioCommand()
    {
        return !string.IsNullOrEmpty(NombreDestinatario)
            && !string.IsNullOrEmpty(PrimerApellidoDestinatario)
            && !string.IsNullOrEmpty(DireccionDestinatario)
            && !string.IsNullOrEmpty(CodigoPostalDestinatario)
            && string.IsNullOrEmpty(CodigoPostalDestinatarioError)
            && !string.IsNullOrEmpty(LocalidadDestinatario);
    }
    #endregion Dirección destinatario

    #region Importe

    private string _importe;
    /// <summary>
    /// Each change is validated at once. ValidarImporte updates ImporteError and ImporteValidado,
    /// and ContinuarCommand is re-queried both here and from the ImporteError setter.
    /// </summary>
    public string Importe
    {
        get => _importe;
        set
        {
            SetProperty(ref _importe, value);
            ValidarImporte(value);
            ContinuarCommand?.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Returns true only when the text is a valid amount within the limits of the selected delivery
    /// type and not above the account balance. On success, ImporteValidado gets the formatted
    /// amount and the error is cleared. Each failure on non-blank input sets a localized error.
    /// Empty input clears both and returns false without a message, so a blank field shows no error
    /// but still blocks ContinuarCommand.
    /// </summary>
    public bool ValidarImporte(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            ImporteValidado = string.Empty;
            ImporteError = string.Empty;
            return false;
        }

        // Dots become commas, so "12.5" and "12,5" both reach the es-ES parser as the same text
        // and parse to 12.5.
        string stringRaw = value.Replace(".", ",");

        // In es-ES the decimal separator is a comma and the group separator a dot. Both are
        // escaped into the pattern below.
        CultureInfo myCIintl = new CultureInfo("es-ES");
        string decimalChar = myCIintl.NumberFormat.NumberDecimalSeparator;
        string groupChar = myCIintl.NumberFormat.NumberGroupSeparator;

        // Accepts digits with an optional comma and at most two decimals, optionally inside
        // parentheses with spaces. For example, "150", "150,5", "0,99" and ",5" match, while
        // "150,555" fails because of the two-decimal limit. Text in parentheses passes this
        // pattern but not the parse below, so both checks must succeed.
        Regex decimalRegex = new Regex(
            @"^\(?\s*\(?(((\d{1,3}((\" + groupChar + @"\d{3})*|\d*))?(\" + decimalChar + @"\d{1,2})?)|((\d{1,3}((\" + groupChar + @"\d{3})*|\d*))(\" + decimalChar + @"\d{0,2})?))\)?$"
        );
        var match = decimalRegex.Match(stringRaw);

        // AllowDecimalPoint alone rejects signs, whitespace, parentheses and group separators, so
        // "-5" or "(5)" leaves isDouble false.
        bool isDouble = double.TryParse(
            stringRaw,
            System.Globalization.NumberStyles.AllowDecimalPoint,
            System.Globalization.CultureInfo.CreateSpecificCulture("es-ES"),
            out double dvalue
        );

        if (match.Success && isDouble)
        {
            // If there is no selected account or no balance, the lifted comparison with null is
            // false, so this check is skipped and the limit checks decide.
            if (dvalue > CuentaSeleccionada?.SaldoCapital?.AmountValue)
            {
                ImporteError = GetLocalizedText("ErrorImporteCuenta");
            }
            else if (EnvioDomicilioSeleccionado)
            {
                // Both limits are inclusive. For example, with a minimum of 20 and a maximum of
                // 600, both 20 and 600 pass, 19,99 gets the minimum message and 600,01 gets the
                // maximum message.
                if (dvalue >= ImporteMinDomicilio.AmountValue && dvalue <= ImporteMaxDomicilio.AmountValue)
                {
                    ImporteError = string.Empty;
                    ImporteValidado = new AmountViewModel(dvalue, "€").ToString();
                    return true;
                }
                else
                {
                    ImporteValidado = string.Empty;
                    if (dvalue < ImporteMinDomicilio.AmountValue)
                        ImporteError = string.Format(GetLocalizedText("ErrorImporteMin"), ImporteMinDomicilio);
                    else
                        ImporteError = string.Format(GetLocalizedText("ErrorImporteMax"), ImporteMaxDomicilio);
                }
            }
            else
            {
                // Office pickup follows the same inclusive range check, using the office limits.
                if (dvalue >= ImporteMinOficina.AmountValue && dvalue <= ImporteMaxOficina.AmountValue)
                {
                    ImporteError = string.Empty;
                    ImporteValidado = new AmountViewModel(dvalue, "€").ToString();
                    return true;
                }
                else
                {
                    ImporteValidado = string.Empty;
                    if (dvalue < ImporteMinOficina.AmountValue)
                        ImporteError = string.Format(GetLocalizedText("ErrorImporteMin"), ImporteMinOficina);
                    else
                        ImporteError = string.Format(GetLocalizedText("ErrorImporteMax"), ImporteMaxOficina);
                }
            }
        }
        else
        {
            // Reached both when the pattern fails and when the parse fails, for example on "abc"
            // or on three decimals.
            ImporteValidado = string.Empty;
            ImporteError = GetLocalizedText("ErrorImporteNoValido");
        }
        return false;
    }

    private string _importeError;
    /// <summary>
    /// ContinuarCommand requires this to be empty, so each assignment re-queries it.
    /// </summary>
    public string ImporteError
    {
        get => _importeError;
        set
        {
            SetProperty(ref _importeError, value);
            ContinuarCommand?.RaiseCanExecuteChanged();
        }
    }

    private string _ImporteValidado;
    /// <summary>
    /// Holds the formatted euro text of an amount that passed validation. Blank, unparsable and
    /// out-of-range input clear it.
    /// </summary>
    public string ImporteValidado
    {
        get => _ImporteValidado;
        set => SetProperty(ref _ImporteValidado, value);
    }

    private string _importeAyuda;
    /// <summary>
    /// Set to the localized balance text of the selected account when the amount section opens, by
    /// either the office or the home path.
    /// </summary>
    public string ImporteAyuda
    {
        get => _importeAyuda;
        set => SetProperty(ref _importeAyuda, value);
    }

    #endregion Importe

    #region Comisión

    private string _comisionAplicada;
    /// <summary>
    /// Both fee texts are built from the fee of the chosen delivery type, at the step that opens
    /// the amount section.
    /// </summary>
    public string ComisionAplicada
    {
        get => _comisionAplicada;
        set => SetProperty(ref _comisionAplicada, value);
    }

    private string _infoComision;
    public string InfoComision
    {
        get => _infoComision;
        set => SetProperty(ref _infoComision, value);
    }

    #endregion Comisión

    /// <summary>
    /// The five Expanded flags act as an accordion: setting any one true sets every other false.
    /// The chained assignments do not loop, because each setter acts only when its new value is
    /// true.
    /// </summary>
    public bool CuentasExpanded
    {
        get => _cuentasExpanded;
        set
        {
            SetProperty(ref _cuentasExpanded, value);
            if (value)
            {
                DestinatarioExpanded =
                    TipoRetiradaExpanded =
                    DireccionDestinatarioExpanded =
                    ImporteExpanded =
                        false;
            }
        }
    }

    public bool DestinatarioExpanded
    {
        get => _DestinatarioExpanded;
        set
        {
            SetProperty(ref _DestinatarioExpanded, value);
            if (value)
            {
                TipoRetiradaExpanded =
                    DireccionDestinatarioExpanded =
                    ImporteExpanded =
                        false;
                CuentasExpanded = false;
            }
        }
    }

    public bool TipoRetiradaExpanded
    {
        get => _TipoRetiradaExpanded;
        set
        {
            SetProperty(ref _TipoRetiradaExpanded, value);
            if (value)
            {
                DireccionDestinatarioExpanded = ImporteExpanded = false;
                CuentasExpanded = false;
                DestinatarioExpanded = false;
            }
        }
    }

    public bool DireccionDestinatarioExpanded
    {
        get => _DireccionDestinatarioExpanded;
        set
        {
            SetProperty(ref _DireccionDestinatarioExpanded, value);
            if (value)
            {
                TipoRetiradaExpanded = ImporteExpanded = false;
                DestinatarioExpanded = false;
                CuentasExpanded = false;
            }
        }
    }

    public bool ImporteExpanded
    {
        get => _ImporteExpanded;
        set
        {
            SetProperty(ref _ImporteExpanded, value);
            if (value)
            {
                TipoRetiradaExpanded = DireccionDestinatarioExpanded = false;
                DestinatarioExpanded = false;
                CuentasExpanded = false;
            }
        }
    }

    private bool _cuentasEnabled;

    /// <summary>
    /// The Enabled flags unlock sections in step order, and the two reset methods clear them.
    /// Unlike the Expanded flags, they do not affect one another.
    /// </summary>
    public bool CuentasEnabled
    {
        get => _cuentasEnabled;
        set => SetProperty(ref _cuentasEnabled, value);
    }

    private bool _DestinatarioEnabled;

    public bool DestinatarioEnabled
    {
        get => _DestinatarioEnabled;
        set => SetProperty(ref _DestinatarioEnabled, value);
    }

    private bool _TipoRetiradaEnabled;

    public bool TipoRetiradaEnabled
    {
        get => _TipoRetiradaEnabled;
        set => SetProperty(ref _TipoRetiradaEnabled, value);
    }

    private bool _DireccionDestinatarioEnabled;

    public bool DireccionDestinatarioEnabled
    {
        get => _DireccionDestinatarioEnabled;
        set => SetProperty(ref _DireccionDestinatarioEnabled, value);
    }

    private bool _ImporteEnabled;

    public bool ImporteEnabled
    {
        get => _ImporteEnabled;
        set => SetProperty(ref _ImporteEnabled, value);
    }

    private bool _cuentasExpanded;

    private bool _DestinatarioExpanded;

    private bool _TipoRetiradaExpanded;

    private bool _DireccionDestinatarioExpanded;

    private bool _ImporteExpanded;

    private bool _ImporteVisible;

    /// <summary>
    /// Visibility is separate from Enabled. For home delivery, the amount section is shown at the
    /// delivery-type step but stays disabled until the address step completes.
    /// </summary>
    public bool ImporteVisible
    {
        get => _ImporteVisible;
        set => SetProperty(ref _ImporteVisible, value);
    }

    private bool _DireccionDestinatarioVisible;

    public bool DireccionDestinatarioVisible
    {
        get => _DireccionDestinatarioVisible;
        set => SetProperty(ref _DireccionDestinatarioVisible, value);
    }

    private IMvxAsyncCommand _continuarCommand;
    /// <summary>
    /// Created once and cached. Most field setters above re-query it, so its enabled state follows
    /// every edit.
    /// </summary>
    public IMvxAsyncCommand ContinuarCommand =>
        _continuarCommand
        ??= new MvxAsyncCommand(
            async () =>
            {
                await ExecuteContinuarCommand();
            },
            () => CanExecuteContinuarCommand()
        );

    /// <summary>
    /// Builds the form from the current fields, derives the sender's surnames and sends the request
    /// through the manager. It stores the response on the form and navigates to the detail screen
    /// with the form, the title and the analytics context. The step 5 or repeat analytics state and
    /// the amount audit event are recorded after Navigate returns. A failure before that, in the
    /// send or the surname derivation, jumps to the catch and records neither.
    /// </summary>
    private async Task ExecuteContinuarCommand()
    {
        try
        {
            IsBusy = true;

            ILocalizationService localizar = Mvx.IoCProvider.Resolve<ILocalizationService>();

            // Importe is parsed again from the text rather than taken from ImporteValidado: "25.5"
            // becomes "25,5" and then 25.5. EsRepeticion is false when there are no arguments.
            CorreosCashFormularioEnvio formulario =
                new()
                {
                    TipoEnvio = (
                        EnvioDomicilioSeleccionado
                            ? TipoOrden.EnviarDomicilioEfectivoCorreosCash
                            : TipoOrden.EnviarOficinaEfectivoCorreosCash
                    ),
                    Nombre = NombreDestinatario,
                    PrimerApellido = PrimerApellidoDestinatario,
                    SegundoApellido = SegundoApellidoDestinatario,
                    Direccion = DireccionDestinatario,
                    ComplementoDireccion = CompletarDireccionDestinatario,
                    CodigoPostal = CodigoPostalDestinatario,
                    Localidad = LocalidadDestinatario,
                    Importe = new AmountViewModel(GetDoubleFromString(Importe.Replace(".", ",")), "€"),
                    AliasCuenta = CuentaSeleccionada.Alias,
                    Cuenta = CuentaSeleccionada.Iban,
                    EsRepeticion = InputParameter != null ? InputParameter.EsRepeticion : false,
                };

            // The recipient's surnames are derived from the user's full name with the first
            // occurrence of the first name removed, keeping only words longer than one character.
            // For example, "ANA GIL DE LA ROSA" minus "ANA" gives apellido1 "GIL" and apellido2
            // "DE LA ROSA". ElementAt(0) throws if no surname is left, and that exception goes to the
            // catch block below.
            var indiceNombre = string.IsNullOrEmpty(App.Usuario.Nombre) ? -1 : App.Usuario.NombreCompleto.IndexOf(App.Usuario.Nombre, StringComparison.Ordinal);
            IEnumerable<string> nombreYApellidos = (indiceNombre < 0 ? App.Usuario.NombreCompleto : App.Usuario.NombreCompleto.Remove(indiceNombre, App.Usuario.Nombre.Length))
                .Split(' ')
                .Where(w => w.Length > 1);
            string apellido1 = nombreYApellidos.ElementAt(0);
            string apellido2 = String.Join(" ", nombreYApellidos.Skip(1));

            // The recipient block comes from the form, and the user block comes from the signed-in
            // user (App.Usuario) and the selected IBAN. The amount is converted from the form's
            // double to decimal.
            EnviarEfectivoCorreosCashRequest enviarEfectivoCorreosCashRequest =
                new EnviarEfectivoCorreosCashRequest
                {
                    DatosDestinatario = new DatosDestinatario
                    {
                        Nombre = formulario?.Nombre,
                        Apellido1 = formulario?.PrimerApellido,
                        Apellido2 = formulario?.SegundoApellido,
                        Direccion = formulario?.DireccionCompleta,
                        CodigoPostal = formulario?.CodigoPostal,
                        Localidad = formulario?.Localidad,
                    },
                    Importe = Convert.ToDecimal(formulario?.Importe.AmountValue),
                    DatosUsuario = new DatosUsuario
                    {
                        IbanCuenta = formulario?.Cuenta,
                        Nombre = App.Usuario.Nombre,
                        Apellido1 = apellido1,
                        Apellido2 = apellido2,
                    },
                    TipoEnvio = (
                        EnvioDomicilioSeleccionado
                            ? TipoOrden.EnviarDomicilioEfectivoCorreosCash
                            : TipoOrden.EnviarOficinaEfectivoCorreosCash
                    ),
                };
            // Resolved only after the request has been built, so a failure in the surname
            // derivation sends nothing.
            ICorreosCashManager correosCashManager =
                Mvx.IoCProvider.Resolve<ICorreosCashManager>();
            EnviarEfectivoCorreosCashResponse enviarEfectivoCorreosCashResponse =
                await correosCashManager.EnviarEfectivo(enviarEfectivoCorreosCashRequest);

            // The response is attached to the form, so the detail screen receives the entered data
            // and the service's answer in one argument.
            formulario.IniciarEnviarResponse = enviarEfectivoCorreosCashResponse;


            // The title is passed as received, which may be null, while flat is the field set in
            // Initialize, with its default origin if none was passed.
            CorreosCashSacarEfectivoDetalleViewModelArgs detalleParametro = new CorreosCashSacarEfectivoDetalleViewModelArgs
            { 
                Formulario = formulario,
                Title = InputParameter?.Title, 
                Flat = flat
            };
            await _navigationService.Navigate<CorreosCashSacarEfectivoDetalleViewModel, CorreosCashSacarEfectivoDetalleViewModelArgs>(detalleParametro);

            IEventoManager eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();
            // ContinuarCommand cannot run with neither delivery flag set, so the else branch here
            // means office pickup.
            if (EnvioDomicilioSeleccionado)
            {
                RegistrarSeleccionarImporteDomicilioSacarEfectivoFlat();
                eventoManager.RegistrarEvento(EventoAuditoriaEnum.CorreosCashSacarADomicilioImporte).LogExceptions();
            }
            else
            {
                RegistrarSeleccionarImporteOficinaSacarEfectivoFlat();
                eventoManager.RegistrarEvento(EventoAuditoriaEnum.CorreosCashSacarEnCorreosImporte).LogExceptions();
            }
            
        }
        catch (Exception ex)
        {
            // Service errors, navigation errors and an empty surname list all end here. IsBusy is
            // cleared in finally.
            await HandleTalvotixError(
                ex,
                false,
                "Client Operation",
                "",
                -1,
                "https://www.bank.example/forms/informacion"
            );
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Rechecks every step's requirements rather than relying on which sections are enabled. It
    /// needs an account, a delivery type, the first name and first surname, the full valid address
    /// only for home delivery, and a non-empty amount with no ImporteError. ValidarImporte sets an
    /// error on every non-blank amount it rejects, so this passes only for an amount it accepted.
    /// </summary>
    private bool CanExecuteContinuarCommand()
    {
        if (CuentaSeleccionada != null)
        {
            if (EnvioDomicilioSeleccionado || EnvioOficinaCorreosSeleccionado)
            {
                if (
                    !string.IsNullOrEmpty(NombreDestinatario)
                    && !string.IsNullOrEmpty(PrimerApellidoDestinatario)
                )
                {
                    if (
                        EnvioOficinaCorreosSeleccionado
                        || (
                            EnvioDomicilioSeleccionado
                            && !string.IsNullOrEmpty(DireccionDestinatario)
                            && !string.IsNullOrEmpty(CodigoPostalDestinatario)
                            && string.IsNullOrEmpty(CodigoPostalDestinatarioError)
                            && !string.IsNullOrEmpty(LocalidadDestinatario)
                        )
                    )
                    {
                        if (!string.IsNullOrEmpty(Importe))
                        {
                            return string.IsNullOrEmpty(ImporteError) ? true : false;
                        }
                    }
                }
            }
        }
        return false;
    }

    #region Private methods

    /// <summary>
    /// A parse failure returns 0. The culture and styles match ValidarImporte, but there is no
    /// dot-to-comma replacement here, so the caller replaces the dot first.
    /// </summary>
    private double GetDoubleFromString(string input)
    {
        // The result is ignored; a failed parse leaves resultado at 0.
        double.TryParse(
            input.ToString(),
            System.Globalization.NumberStyles.AllowDecimalPoint,
            System.Globalization.CultureInfo.GetCultureInfo("es-ES"),
            out double resultado
        );
        return resultado;
    }

    /// <summary>
    /// This screen reports its analytics through the TrackState calls below, and this override
    /// returns null.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }

    #endregion Private methods

    #region Analytics

    /// <summary>
    /// Step 1 state, sent on each account selection, marks the process as started. Unlike the later
    /// steps, it carries no product name.
    /// </summary>
    private void RegistrarSeleccionarCuentaSacarEfectivoFlat()
    {
        TrackState(
            new DataLayerBuilder()
                .WithSubsections(
                    "cuentas",
                    "correos cash",
                    "1 seleccion cuenta",
                    "",
                    "",
                    ""
                )
                .WithProductType("cuentas")
                .WithProcessStep("1")
                .WithProcessType("operativa cliente")
                .WithProcessName("retirada efectivo")
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_INICIADO)
                .WithProcessOrigin(flat?.ProcessOrigin)
                .WithTransactionID(flat?.TransactionId)
                .Build()
        );
    }

    /// <summary>
    /// Step 2 state, sent when the recipient step advances, with in-progress status and the product
    /// name from flat.
    /// </summary>
    private void RegistrarSeleccionarDestinatarioSacarEfectivoFlat()
    {
        TrackState(
            new DataLayerBuilder()
                .WithSubsections(
                    "cuentas",
                    "correos cash",
                    "2 seleccion destinatario",
                    "",
                    "",
                    ""
                )
                .WithProductType("cuentas")
                .WithProcessStep("2")
                .WithProcessType("operativa cliente")
                .WithProcessName("retirada efectivo")
                .WithProductName(flat?.ProductName)
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                .WithProcessOrigin(flat?.ProcessOrigin)
                .WithTransactionID(flat?.TransactionId)
                .Build()
        );
    }

    /// <summary>
    /// Step 3 state, sent by SiguienteTipoRetiradaCommand for both delivery types before it
    /// branches.
    /// </summary>
    private void RegistrarSeleccionarTipoRetiradaSacarEfectivoFlat()
    {
        TrackState(
            new DataLayerBuilder()
                .WithSubsections(
                    "cuentas",
                    "correos cash",
                    "3 tipo de retirada",
                    "",
                    "",
                    ""
                )
                .WithProductType("cuentas")
                .WithProcessStep("3")
                .WithProcessType("operativa cliente")
                .WithProcessName("retirada efectivo")
                .WithProductName(flat?.ProductName)
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                .WithProcessOrigin(flat?.ProcessOrigin)
                .WithTransactionID(flat?.TransactionId)
                .Build()
        );
    }

    /// <summary>
    /// Step 4 state for office pickup, sent from SiguienteTipoRetiradaCommand. It differs from the
    /// home-delivery version only in the process term.
    /// </summary>
    private void RegistrarSeleccionarDireccionDestinatarioOficinaSacarEfectivoFlat()
    {
        TrackState(
            new DataLayerBuilder()
                .WithSubsections(
                    "cuentas",
                    "correos cash",
                    "4 direccion destinatario",
                    "",
                    "",
                    ""
                )
                .WithProductType("cuentas")
                .WithProcessStep("4")
                .WithProcessType("operativa cliente")
                .WithProcessName("retirada efectivo")
                .WithProcessTerm("retirada efectivo oficina")
                .WithProductName(flat?.ProductName)
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                .WithProcessOrigin(flat?.ProcessOrigin)
                .WithTransactionID(flat?.TransactionId)
                .Build()
        );
    }

    /// <summary>
    /// Step 4 state for home delivery, sent when the address step advances.
    /// </summary>
    private void RegistrarSeleccionarDireccionDestinatarioDomicilioSacarEfectivoFlat()
    {
        TrackState(
            new DataLayerBuilder()
                .WithSubsections(
                    "cuentas",
                    "correos cash",
                    "4 direccion destinatario",
                    "",
                    "",
                    ""
                )
                .WithProductType("cuentas")
                .WithProcessStep("4")
                .WithProcessType("operativa cliente")
                .WithProcessName("retirada efectivo")
                .WithProcessTerm("retirada efectivo domicilio")
                .WithProductName(flat?.ProductName)
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                .WithProcessOrigin(flat?.ProcessOrigin)
                .WithTransactionID(flat?.TransactionId)
                .Build()
        );
    }

    /// <summary>
    /// Sent after navigating to the detail screen. A repeated operation is reported under its own
    /// subsection as step 1 with started status; otherwise it is step 5 in progress.
    /// </summary>
    private void RegistrarSeleccionarImporteDomicilioSacarEfectivoFlat()
    {
        if (InputParameter != null && InputParameter.EsRepeticion)
        {
            TrackState(
                new DataLayerBuilder()
                    .WithSubsections(
                        "cuentas",
                        "correos cash",
                        "repetir operacion",
                        "1 seleccion importe",
                        "",
                        ""
                    )
                    .WithProductType("cuentas")
                    .WithProcessStep("1")
                    .WithProcessType("operativa cliente")
                    .WithProcessName("retirada efectivo")
                    .WithProcessTerm("retirada efectivo domicilio")
                    .WithProductName(flat?.ProductName)
                    .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_INICIADO)
                    .WithProcessOrigin(flat?.ProcessOrigin)
                    .WithTransactionID(flat?.TransactionId)
                    .Build()
            );
        }
        else
        {
            TrackState(
                new DataLayerBuilder()
                    .WithSubsections(
                        "cuentas",
                        "correos cash",
                        "5 importe",
                        "",
                        "",
                        ""
                    )
                    .WithProductType("cuentas")
                    .WithProcessStep("5")
                    .WithProcessType("operativa cliente")
                    .WithProcessName("retirada efectivo")
                    .WithProcessTerm("retirada efectivo domicilio")
                    .WithProductName(flat?.ProductName)
                    .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                    .WithProcessOrigin(flat?.ProcessOrigin)
                    .WithTransactionID(flat?.TransactionId)
                    .Build()
            );
        }
    }

    /// <summary>
    /// Office counterpart of the home-delivery amount state. In the repeat branch, the origin and
    /// transaction ID are read from InputParameter.Flat rather than from the flat field, so they
    /// are null when no analytics context was passed in; the other branch uses flat with its
    /// default origin.
    /// </summary>
    private void RegistrarSeleccionarImporteOficinaSacarEfectivoFlat()
    {
        if (InputParameter != null && InputParameter.EsRepeticion)
        {
            TrackState(
                new DataLayerBuilder()
                    .WithSubsections(
                        "cuentas",
                        "correos cash",
                        "repetir operacion",
                        "1 seleccion importe",
                        "",
                        ""
                    )
                    .WithProductType("cuentas")
                    .WithProcessStep("1")
                    .WithProcessType("operativa cliente")
                    .WithProcessName("retirada efectivo")
                    .WithProcessTerm("retirada efectivo oficina")
                    .WithProductName(flat?.ProductName)
                    .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_INICIADO)
                    .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)
                    .WithTransactionID(InputParameter.Flat?.TransactionId)
                    .Build()
            );
        }
        else
        {
            TrackState(
                new DataLayerBuilder()
                    .WithSubsections(
                        "cuentas",
                        "correos cash",
                        "5 importe",
                        "",
                        "",
                        ""
                    )
                    .WithProductType("cuentas")
                    .WithProcessStep("5")
                    .WithProcessType("operativa cliente")
                    .WithProcessName("retirada efectivo")
                    .WithProcessTerm("retirada efectivo oficina")
                    .WithProductName(flat?.ProductName)
                    .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                    .WithProcessOrigin(flat?.ProcessOrigin)
                    .WithTransactionID(flat?.TransactionId)
                    .Build()
            );
        }
    }

    #endregion Analytics
}
