/*
 * Drives the screen for sending a Bizum payment. It loads the user's Bizum accounts and the
 * configured limits, collects recipients, an amount, a concept and an optional message and photo,
 * and hands a BizumDatosOperacionItemViewModel to the next wizard step. Initialize loads accounts
 * and limits at the same time, then formats the counters and hints, and prefills the form when a
 * previous payment is being repeated. Each setter that affects whether the form is complete calls
 * ContinuarCommand.RaiseCanExecuteChanged, so the continue button follows
 * CanExecuteContinuarCommand. On continue, the total is the per-recipient amount times the
 * recipient count, and the selected account's IBAN chooses the next step before an analytics state
 * is tracked.
 */
using MvvmCross;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using TorteZa.Core.JaltatixManagers.BizumComun;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.Bizum;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using TorteZa.Core.ViewModels.Common;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using System.Collections.ObjectModel;
using System.Globalization;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Wizard step that takes an optional InputParameter carrying a Flat analytics object and a
/// RepetirBizum summary. Every read of either goes through null-conditional access, so the screen
/// also opens with no arguments.
/// </summary>
public class BizumEnviarViewModel : BaseReturnableWizardViewModel<BizumEnviarViewModelArgs>
{
    #region Private Fields
    /// <summary>
    /// Analytics properties, taken from InputParameter or created with a default ProcessOrigin in
    /// Initialize. BizumEnviarFlat fills them in and tracks them once the user continues.
    /// </summary>
    private PropiedadesFlat flat;
    /// <summary>
    /// Mapped accounts. This same list is handed to the account picker, which receives these
    /// instances with their IsSelected flags already set.
    /// </summary>
    private List<CuentaBizumItemViewModel> cuentas;
    private CuentaBizumItemViewModel cuentaSeleccionada;

    private bool _CuentasBizumDesplegableVisible;
    private IMvxAsyncCommand _mostrarCuentasBizumCommand;

    private bool _HasDestinatariosSeleccionados;
    private ObservableCollection<BizumDestinatarioViewModel> _DestinatariosSeleccionados;
    private bool _AgregarMasDestinatarioVisible;
    private IMvxAsyncCommand<BizumDestinatarioViewModel> _eliminarDestinatarioCommand;
    private IMvxAsyncCommand _SeleccionarAgendaCommand;
    private IMvxAsyncCommand _SeleccionarManualmenteCommand;

    private string _importe;
    private string _importeHint;
    private AmountViewModel _importeVM;
    private string _importeError = string.Empty;
    private bool _importeTextoValidados;
    private AmountViewModel _ImporteMinimo;
    private AmountViewModel _ImporteMaximo;

    /// <summary>
    /// Recipient limit, 5 unless configuration says otherwise. The recipient count is compared
    /// against it to enable or disable the add-recipient commands.
    /// </summary>
    private int _NumMaxDestinatarios;
    private string _MaxDestinatarios;

    private bool _ACadaDestinatarioVisible;

    private string _Concepto;
    private string _ContadorConcepto;
    private int _MaxContadorConcepto;
    private string _Mensaje;
    private string _ContadorMensaje;
    private int _MaxContadorMensaje;
    private IMvxAsyncCommand _SeleccionarMensajeCommand;

    private bool _MensajeVisible;
    private string _MensajeStr;

    private IMvxAsyncCommand _HacerFotoCommand;
    private IMvxAsyncCommand _SeleccionarImagenGaleriaCommand;

    private IMvxAsyncCommand _EliminarFotoCommand;

    private bool _TieneFoto;
    private byte[] _Foto;

    private IMvxAsyncCommand _AgregarImagenCommand;
    private string _ImagenStr;
    private bool _ImagenVisible;

    private IMvxAsyncCommand _ContinuarCommand;
    /// <summary>
    /// Per-recipient amount times recipient count. It is set in ExecuteContinuarCommand and read
    /// afterwards by BizumEnviarFlat, so the tracking call has to come after this assignment.
    /// </summary>
    private AmountViewModel _ImporteTotal;
    #endregion

    #region Constructors
    public BizumEnviarViewModel()
    {
    }

    protected override bool IsNonReturnableCheckpoint => false;
    #endregion

    #region Initialize
    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");

            // Accounts and configuration load concurrently because neither depends on the other.
            // The formatting below waits for both, since it reads the limits that
            // LoadDatosMaestros sets.
            var taskCuentas = LoadCuentas();
            var taskDatosMaestros = LoadDatosMaestros();

            await Task.WhenAll(taskCuentas, taskDatosMaestros);

            // With the defaults the label is formatted with 5, the counters start at 0 of 40 and 0
            // of 35, and the hint shows the 0.5 € and 500 € limits.
            MaxDestinatarios = string.Format(GetLocalizedText("MaxDestinatarios"), NumMaxDestinatarios);
            ContadorConcepto = string.Format(GetLocalizedText("ContadorConcepto"), 0, MaxContadorConcepto);
            ContadorMensaje = string.Format(GetLocalizedText("ContadorMensaje"), 0, MaxContadorMensaje);
            ImporteHint = string.Format(GetLocalizedText("ImporteHint"), ImporteMinimo.ToString(), ImporteMaximo.ToString());

            ImagenStr = GetLocalizedText("AgregarImagen");
            MensajeStr = GetLocalizedText("AgregarMensaje");

            // Without an incoming Flat, a new one is created so that BizumEnviarFlat always has an
            // object to fill.
            flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "todas las operativas" };

            // The prefill runs after the limits are loaded, so the amount it sets is validated
            // against the real minimum and maximum.
            if (InputParameter?.RepetirBizum != null)
            {
                await LoadFromRepetirEnvioBizum(InputParameter.RepetirBizum);
            }

            // Set last, so the agenda and manual-entry commands are enabled after loading,
            // whatever value the prefill computed for this flag.
            AgregarMasDestinatarioVisible = true;
        }
        catch (Exception ex)
        {
            // Initialize passes only the exception to the handler, while the commands below pass
            // false as a second argument.
            await HandleTalvotixError(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Reads the concept and message length limits, the amount range and the recipient limit from
    /// the configuration service. If DatosMaestros is missing, or any read or conversion throws,
    /// the same defaults are used: 40, 35, 0.5 €, 500 € and 5. The catch rewrites all five fields,
    /// so no value read before a failure survives.
    /// </summary>
    private async Task LoadDatosMaestros()
    {
        try
        {
            ConfiguracionResponse configuracion = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().GetConfiguracion();

            if (configuracion?.DatosMaestros != null)
            {
                MaxContadorConcepto = Convert.ToInt32(configuracion.DatosMaestros.GetValueOrDefault("MaxContadorConceptoBizum"));
                MaxContadorMensaje = Convert.ToInt32(configuracion.DatosMaestros.GetValueOrDefault("MaxContadorMensajeBizum"));
                // A comma is turned into a dot before parsing with the invariant culture. For
                // example, "0,5" becomes "0.5", which reads as 0.5 whatever the UI culture. A
                // missing key makes Replace throw, which lands
                // in the catch and applies all defaults.
                ImporteMinimo = new AmountViewModel(Convert.ToDouble(configuracion.DatosMaestros.GetValueOrDefault("ImporteMinimoEnviarBizum").Replace(",", "."), CultureInfo.InvariantCulture), "€");
                ImporteMaximo = new AmountViewModel(Convert.ToDouble(configuracion.DatosMaestros.GetValueOrDefault("ImporteMaximoEnviarBizum").Replace(",", "."), CultureInfo.InvariantCulture), "€");
                NumMaxDestinatarios = Convert.ToInt32(configuracion.DatosMaestros.GetValueOrDefault("NumMaxDestinatariosBizum"));
            }
            else
            {
                // valores por defecto
                MaxContadorConcepto = 40;
                MaxContadorMensaje = 35;
                ImporteMinimo = new AmountViewModel(0.5, "€");
                ImporteMaximo = new AmountViewModel(500, "€");
                NumMaxDestinatarios = 5;
            }
        }
        catch
        {
            // valores por defecto
            MaxContadorConcepto = 40;
            MaxContadorMensaje = 35;
            ImporteMinimo = new AmountViewModel(0.5, "€");
            ImporteMaximo = new AmountViewModel(500, "€");
            NumMaxDestinatarios = 5;
        }
    }

    private async Task LoadCuentas()
    {
        // MappingCuentas turns a null manager result into an empty list, so the empty-list test
        // below catches both cases.
        cuentas = MappingCuentas(await Mvx.IoCProvider.Resolve<IBizumComunManager>().ObtenerCuentasBizum());
        if (cuentas == null || cuentas?.Count == 0)
        {
            // With no accounts, the user is alerted and the screen closes itself. The return only
            // ends this method; Initialize still runs its remaining steps.
            await _navigationService.ShowAlertDialogAsync("No dispone de cuentas para realizar esta operación", "", "Ok");
            await _navigationService.Close(this);
            return;
        }

        // The profile account has to be present in the list. Continuar uses it to decide between
        // the direct detail step and the authorisation step. A profile without a CuentaUsuario
        // skips this check.
        if (App.Usuario.PerfilBizum.CuentaUsuario != null && !cuentas.Any(c => c.Iban == App.Usuario.PerfilBizum.CuentaUsuario.Iban))
        {
            await _navigationService.ShowAlertDialogAsync(GetLocalizedText("CambiosBizumMensaje"), "", GetLocalizedText("Continuar"));
            await NavigateToConfiguracion();
            return;
        }

        // The account picker command is enabled only when there is more than one account, because
        // its CanExecute reads this flag.
        CuentasBizumDesplegableVisible = cuentas != null && cuentas.Count > 1;
        if (InputParameter?.RepetirBizum != null)
        {
            // When a payment is repeated, the account with its origin IBAN is preferred, falling
            // back to the first account. For example, with accounts A and B and a previous payment
            // from B, B is selected.
            CuentaSeleccionada = cuentas?.Where(c => c.Iban == InputParameter?.RepetirBizum?.IbanOrigen)?.FirstOrDefault() ?? cuentas?.FirstOrDefault();
        }
        // ??= assigns only when the repeat branch has not. In that case the profile account is
        // preferred, otherwise the first account.
        CuentaSeleccionada ??= cuentas?.Where(c => c.Iban == App.Usuario.PerfilBizum.CuentaUsuario?.Iban)?.FirstOrDefault() ?? cuentas?.FirstOrDefault();
    }
    /// <summary>
    /// Copies each CuentaBizum into an item view model with the localized "Disponible" label. A
    /// null or empty input gives an empty list, never null.
    /// </summary>
    public List<CuentaBizumItemViewModel> MappingCuentas(List<CuentaBizum> cuentaBizum)
    {
        List<CuentaBizumItemViewModel> cuentas = new List<CuentaBizumItemViewModel>();
        if(cuentaBizum != null)
        {
            if (cuentaBizum.Any())
            {
                foreach (var c in cuentaBizum)
                {
                    CuentaBizumItemViewModel cuenta = new CuentaBizumItemViewModel
                    {
                        Alias = c.Alias,
                        CodigoMoneda = c.CodigoMoneda,
                        Iban = c.Iban,
                        NumCuenta = c.Numero,
                        SaldoCapital = new AmountViewModel(c.SaldoCapital, "€"),
                        Disponible = new AmountViewModel(c.Disponible, c.CodigoMoneda),
                        DisponibleStr = GetLocalizedText("Disponible"),
                        FechaApertura = c.Fecha,
                        EsConsultable = c.EsConsultable,
                        EsOperable = c.EsOperable,
                        ImporteDiscreto = "**** " + c.CodigoMoneda,
                    };
                    cuentas.Add(cuenta);
                }
            }
        }
        return cuentas;
    }
    /// <summary>
    /// Closes this screen and does nothing else.
    /// </summary>
    private async Task NavigateToConfiguracion()
    {
        await _navigationService.Close(this);
    }

    /// <summary>
    /// Prefills the form from a previous payment. It adds its single recipient first and then the
    /// concept, message, photo and amount, revealing the message and image areas when they carry
    /// data.
    /// </summary>
    private async Task LoadFromRepetirEnvioBizum(BizumResumenItemViewModel resumen)
    {
        
        // A phone value exactly five characters long sets the ong flag. The recipient is added as
        // not coming from the agenda.
        await LoadDataBizum(resumen.Telefono, resumen.Nombre, resumen.Telefono.Length == 5);

        Concepto = resumen.Concepto;
        Mensaje = resumen.Mensaje;
        Foto = resumen.Foto;
        // Importe goes through its private setter, so the prefilled amount is validated and
        // ImporteVM is built exactly as for typed input.
        Importe = resumen.Importe.Amount.ToString();

        if (!string.IsNullOrEmpty(Mensaje))
        {
            MensajeVisible = true;
            MensajeStr = GetLocalizedText("Mensaje");
        }

        if (Foto != null)
        {
            ImagenVisible = true;
            ImagenStr = GetLocalizedText("Imagen");
            TieneFoto = true;
        }
    }

    /// <summary>
    /// Adds one recipient when a phone number is given, using "Desconocido" when no name is
    /// supplied. Errors are reported, not rethrown, and IsBusy is cleared in every case.
    /// </summary>
    private async Task LoadDataBizum(string phoneNumber, string nombre, bool ong, bool agenda = false)
    {
        try
        {
            IsBusy = true;
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                nombre = !string.IsNullOrEmpty(nombre) ? nombre : "Desconocido";
                await AnadirDestinatario(phoneNumber, nombre, ong, agenda);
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

    /// <summary>
    /// Adds a recipient unless one with the same Telefono is already in the list, and recomputes
    /// the flags that depend on how many recipients there are.
    /// </summary>
    private async Task AnadirDestinatario(string phoneNumber, string fullname, bool ong, bool agenda)
    {
        // The collection is created lazily, so the first addition from any path also sets it up.
        if (DestinatariosSeleccionados == null)
        {
            DestinatariosSeleccionados = new ObservableCollection<BizumDestinatarioViewModel>();
        }

        if (!DestinatariosSeleccionados.Any(d => d.Telefono == phoneNumber))
        {
            DestinatariosSeleccionados.Add(new BizumDestinatarioViewModel(phoneNumber, fullname) { EliminarCommand = EliminarDestinatarioCommand, ContactoDeAgenda = agenda });
            await RaisePropertyChanged(() => DestinatariosSeleccionados);
            HasDestinatariosSeleccionados = DestinatariosSeleccionados != null && DestinatariosSeleccionados.Any();
            ACadaDestinatarioVisible = DestinatariosSeleccionados?.Count() > 1;
            // With the limit at 5, a fourth recipient leaves the flag true (4 < 5), while a fifth
            // makes it false, which disables the agenda and manual-entry commands.
            AgregarMasDestinatarioVisible = DestinatariosSeleccionados != null ? DestinatariosSeleccionados?.Count() < NumMaxDestinatarios : true;
        }

        // Raised even when the phone was a duplicate and nothing was added.
        ContinuarCommand.RaiseCanExecuteChanged();
    }
    #endregion

    #region Propiedades
    /// <summary>
    /// The selected origin account. It takes part in the continue check, so every change refreshes
    /// that command.
    /// </summary>
    public CuentaBizumItemViewModel CuentaSeleccionada
    {
        get => cuentaSeleccionada;
        set
        {
            SetProperty(ref cuentaSeleccionada, value);
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }
    /// <summary>
    /// Whether the account picker is available. Its setter refreshes the picker command so the
    /// button follows this flag.
    /// </summary>
    public bool CuentasBizumDesplegableVisible
    {
        get => _CuentasBizumDesplegableVisible;
        set
        {
            SetProperty(ref _CuentasBizumDesplegableVisible, value);
            MostrarCuentasBizumCommand.RaiseCanExecuteChanged();
        }
    }
    public IMvxAsyncCommand MostrarCuentasBizumCommand
    {
        get
        {
            // Each command is created once and reused, so RaiseCanExecuteChanged reaches the same
            // instance the view is bound to.
            return _mostrarCuentasBizumCommand ??
            (_mostrarCuentasBizumCommand = new MvxAsyncCommand(async () => await ExecuteMostrarCuentasBizumCommand(), () => CanExecuteMostrarCuentasBizumCommand()));
        }
    }
    /// <summary>
    /// Opens the account picker with the current account marked and adopts whatever account comes
    /// back.
    /// </summary>
    private async Task ExecuteMostrarCuentasBizumCommand()
    {
        try
        {
            // Matching is by NumCuenta, so exactly the accounts sharing the current number are
            // flagged as selected.
            foreach (CuentaBizumItemViewModel item in cuentas)
            {
                item.IsSelected = item.NumCuenta == CuentaSeleccionada.NumCuenta;
            }
            var args = new BizumEnviarSeleccionarCuentaViewModelArgs() { Cuentas = cuentas };
            var cuenta = await _navigationService.Navigate<BizumEnviarSeleccionarCuentaViewModel, BizumEnviarSeleccionarCuentaViewModelArgs, CuentaBizumItemViewModel>(args);
           
            // A null result, as when the picker closes without a choice, keeps the current
            // selection. Choosing the same NumCuenta again also leaves the selection unchanged.
            if (cuenta != null && cuenta?.NumCuenta != CuentaSeleccionada.NumCuenta)
            {
                CuentaSeleccionada = cuenta;
            }
            
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteMostrarCuentasBizumCommand()
    {
        return CuentasBizumDesplegableVisible;
    }

    /// <summary>
    /// True while at least one recipient is listed. Its setter refreshes the continue command.
    /// </summary>
    public bool HasDestinatariosSeleccionados
    {
        get => _HasDestinatariosSeleccionados;
        set
        {
            SetProperty(ref _HasDestinatariosSeleccionados, value);
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }
    public ObservableCollection<BizumDestinatarioViewModel> DestinatariosSeleccionados
    {
        get => _DestinatariosSeleccionados;
        set
        {
            SetProperty(ref _DestinatariosSeleccionados, value);
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Drives three commands: the agenda and manual-entry commands return this value from
    /// CanExecute, and continue is refreshed as well.
    /// </summary>
    public bool AgregarMasDestinatarioVisible
    {
        get => _AgregarMasDestinatarioVisible;
        set
        {
            SetProperty(ref _AgregarMasDestinatarioVisible, value);
            SeleccionarManualmenteCommand.RaiseCanExecuteChanged();
            SeleccionarAgendaCommand.RaiseCanExecuteChanged();
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }

    public IMvxAsyncCommand<BizumDestinatarioViewModel> EliminarDestinatarioCommand
    {
        get
        {
            return _eliminarDestinatarioCommand ??
                (_eliminarDestinatarioCommand = new MvxAsyncCommand<BizumDestinatarioViewModel>(async (destinatario) => await ExecuteEliminarDestinatarioCommand(destinatario), (destinatario) => CanExecuteEliminarDestinatarioCommand()));
        }
    }
    /// <summary>
    /// Removes the given recipient and recomputes the count-based flags exactly as adding does.
    /// </summary>
    private async Task ExecuteEliminarDestinatarioCommand(BizumDestinatarioViewModel destinatario)
    {
        try
        {
            DestinatariosSeleccionados.Remove(destinatario);
            await RaisePropertyChanged(() => DestinatariosSeleccionados);
            HasDestinatariosSeleccionados = DestinatariosSeleccionados != null && DestinatariosSeleccionados.Any();
            ACadaDestinatarioVisible = DestinatariosSeleccionados?.Count() > 1;
            // With the limit at 5, removing one of five recipients leaves four, so adding is
            // enabled again.
            AgregarMasDestinatarioVisible = DestinatariosSeleccionados != null ? DestinatariosSeleccionados?.Count() < NumMaxDestinatarios : true;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteEliminarDestinatarioCommand()
    {
        return true;
    }

    public IMvxAsyncCommand SeleccionarAgendaCommand
    {
        get
        {
            return _SeleccionarAgendaCommand ??
            (_SeleccionarAgendaCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarAgendaCommand(), () => CanExecuteSeleccionarAgendaCommand()));
        }
    }
    /// <summary>
    /// Opens the contact list with the current selection and merges what comes back. Agenda
    /// contacts that are no longer chosen are removed and new ones are appended.
    /// </summary>
    private async Task ExecuteSeleccionarAgendaCommand()
    {
        try
        {
            // The live collection is passed, so the contact screen can see who is already
            // selected.
            var args = new BizumAgendaViewModelArgs() { Seleccionados = DestinatariosSeleccionados };
            var destinatarios = await _navigationService.Navigate<BizumAgendaViewModel, BizumAgendaViewModelArgs,List<BizumDestinatarioViewModel>>(args);

            if (DestinatariosSeleccionados == null)
            {
                DestinatariosSeleccionados = new ObservableCollection<BizumDestinatarioViewModel>();
            }
            // Only entries marked ContactoDeAgenda are candidates for removal, so manually entered
            // recipients survive this merge. When the contact screen returns null, nothing is
            // removed.
            foreach (var old in DestinatariosSeleccionados.Where(old => old.ContactoDeAgenda && destinatarios != null && !destinatarios.Any(d => d.Telefono == old.Telefono)).ToList())
            {
                DestinatariosSeleccionados.Remove(old);
            }

            if (destinatarios != null && destinatarios.Any())
            {
                foreach (var destinatario in destinatarios)
                {
                    // New contacts are matched by Telefono, so a number already present, manual or
                    // not, is not added twice.
                    if (!DestinatariosSeleccionados.Any(d => d.Telefono == destinatario.Telefono))
                    {
                        destinatario.EliminarCommand = EliminarDestinatarioCommand;
                        destinatario.ContactoDeAgenda = true;
                        DestinatariosSeleccionados.Add(destinatario);
                        await RaisePropertyChanged(() => DestinatariosSeleccionados);
                    }
                }
            }

            HasDestinatariosSeleccionados = DestinatariosSeleccionados != null && DestinatariosSeleccionados.Any();
            // The add-recipient flag is recomputed only when the contact screen returned at least
            // one contact. An empty or null result leaves it as it was.
            if (destinatarios != null && destinatarios.Any())
            {
                AgregarMasDestinatarioVisible = DestinatariosSeleccionados != null ? DestinatariosSeleccionados?.Count() < NumMaxDestinatarios : true;
            }
            ACadaDestinatarioVisible = DestinatariosSeleccionados?.Count() > 1;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    
    private bool CanExecuteSeleccionarAgendaCommand()
    {
        return AgregarMasDestinatarioVisible;
    }
    
    public IMvxAsyncCommand SeleccionarManualmenteCommand
    {
        get
        {
            return _SeleccionarManualmenteCommand ??
            (_SeleccionarManualmenteCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarManualmenteCommand(), () => CanExecuteSeleccionarManualmenteCommand()));
        }
    }

    /// <summary>
    /// Opens manual entry and adds the returned recipient, if any. These entries keep
    /// ContactoDeAgenda false, so a later agenda merge does not remove them.
    /// </summary>
    private async Task ExecuteSeleccionarManualmenteCommand()
    {
        try
        {
            // Manual entry is opened with its notice shown.
            var args = new BizumContactoManualViewModelArgs { AvisoVisible = true };
            var destinatario = await _navigationService.Navigate<BizumContactoManualViewModel, BizumContactoManualViewModelArgs, BizumDestinatarioViewModel>(args);

            if (destinatario != null)
            {
                if (DestinatariosSeleccionados == null)
                {
                    DestinatariosSeleccionados = new ObservableCollection<BizumDestinatarioViewModel>();
                }

                // A phone number already in the list is not added again, but the flags below are
                // still recomputed.
                if (!DestinatariosSeleccionados.Any(d => d.Telefono == destinatario.Telefono))
                {
                    destinatario.EliminarCommand = EliminarDestinatarioCommand;
                    DestinatariosSeleccionados.Add(destinatario);
                    await RaisePropertyChanged(() => DestinatariosSeleccionados);
                }

                HasDestinatariosSeleccionados = DestinatariosSeleccionados != null && DestinatariosSeleccionados.Any();
                ACadaDestinatarioVisible = DestinatariosSeleccionados?.Count() > 1;
                AgregarMasDestinatarioVisible = DestinatariosSeleccionados != null ? DestinatariosSeleccionados?.Count() < NumMaxDestinatarios : true;
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    private bool CanExecuteSeleccionarManualmenteCommand()
    {
        return AgregarMasDestinatarioVisible;
    }
    
    /// <summary>
    /// The amount as typed. The setter clears the previous error, drops ImporteVM for empty input,
    /// revalidates, and refreshes the continue command.
    /// </summary>
    public string Importe
    {
        get => _importe;
        private set
        {
            SetProperty(ref _importe, value);
            ImporteError = string.Empty;
            if (string.IsNullOrEmpty(value))
            {
                ImporteVM = null;
            }
            ValidarImporte(value);
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }
    /// <summary>
    /// Checks the typed amount with the shared helper and then against the configured range. It
    /// sets ImporteVM, ImporteError and ImporteTextoValidados, and returns whether the amount
    /// passed.
    /// </summary>
    private bool ValidarImporte(string value)
    {
        try
        {
            // This reads the Importe property rather than value; the two match because the setter
            // has already stored value.
            if (Helpers.Extensions.ValidarImporte(Mvx.IoCProvider.Resolve<ILocalizationService>(), Importe))
            {
                ImporteVM = new AmountViewModel(Importe.ToDouble(), "€");
                // Both limits are inclusive. With the defaults, 0.5 and 500 pass, while 0.3 or
                // 500.01 set the range error and block continue.
                if (ImporteVM.Amount < ImporteMinimo.Amount || ImporteVM.Amount > ImporteMaximo.Amount)
                {
                    ImporteTextoValidados = false;
                    ImporteError = string.Format(GetLocalizedText("ImporteError"), ImporteMinimo.ToString(), ImporteMaximo.ToString());
                    return false;
                }
                else
                {
                    // Success stores null here, whereas the setter resets the error to an empty
                    // string before validating.
                    ImporteError = null;
                    ImporteTextoValidados = true;
                    return true;
                }
            }
            else
            {
                // Empty input gets no error text but still counts as not validated, so continue
                // stays disabled.
                if (!string.IsNullOrEmpty(value))
                {
                    ImporteError = string.Format(GetLocalizedText("ImporteError"), ImporteMinimo.ToString(), ImporteMaximo.ToString());
                }
                ImporteTextoValidados = false;
                return false;
            }
        }
        catch (Exception)
        {
            // An exception only returns false. The flags are left as they were at the point of
            // failure.
            return false;
        }
    }
    public string ImporteHint
    {
        get => _importeHint;
        private set => SetProperty(ref _importeHint, value);
    }
    public AmountViewModel ImporteVM
    {
        get => _importeVM;
        private set
        {
            SetProperty(ref _importeVM, value);
        }
    }

    public string ImporteError
    {
        get => _importeError;
        private set
        {
            SetProperty(ref _importeError, value);
        }
    }

    /// <summary>
    /// Whether the amount passed validation. This flag is the only amount condition in
    /// CanExecuteContinuarCommand.
    /// </summary>
    public bool ImporteTextoValidados
    {
        get => _importeTextoValidados;
        private set
        {
            SetProperty(ref _importeTextoValidados, value);
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }
    /// <summary>
    /// The configured minimum. It appears in the hint and error texts and in the range check.
    /// </summary>
    public AmountViewModel ImporteMinimo
    {
        get => _ImporteMinimo;
        set => SetProperty(ref _ImporteMinimo, value);
    }

    
    public AmountViewModel ImporteMaximo
    {
        get => _ImporteMaximo;
        set => SetProperty(ref _ImporteMaximo, value);
    }

    public int NumMaxDestinatarios
    {
        get => _NumMaxDestinatarios;
        set => SetProperty(ref _NumMaxDestinatarios, value);
    }

    public string MaxDestinatarios
    {
        get => _MaxDestinatarios;
        set => SetProperty(ref _MaxDestinatarios, value);
    }
    public bool ACadaDestinatarioVisible
    {
        get => _ACadaDestinatarioVisible;
        set => SetProperty(ref _ACadaDestinatarioVisible, value);
    }

    /// <summary>
    /// The concept text. Its setter refreshes the character counter and the continue command,
    /// because a non-empty concept is required to continue.
    /// </summary>
    public string Concepto
    {
        get => _Concepto;
        set
        {
            SetProperty(ref _Concepto, value);
            if (!string.IsNullOrEmpty(Concepto))
            {
                // For example, "Cena" with the default limit formats the counter with 4 and 40.
                ContadorConcepto = string.Format(GetLocalizedText("ContadorConcepto"), Concepto?.Length, MaxContadorConcepto);
            }
            else
            {
                ContadorConcepto = string.Format(GetLocalizedText("ContadorConcepto"), 0, MaxContadorConcepto);
            }
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }
    public string ContadorConcepto
    {
        get => _ContadorConcepto;
        set => SetProperty(ref _ContadorConcepto, value);
    }
    public int MaxContadorConcepto
    {
        get => _MaxContadorConcepto;
        set => SetProperty(ref _MaxContadorConcepto, value);
    }

    /// <summary>
    /// The optional message. It gets a character counter like the concept but is not required by
    /// CanExecuteContinuarCommand.
    /// </summary>
    public string Mensaje
    {
        get => _Mensaje;
        set
        {
            SetProperty(ref _Mensaje, value);
            if (!string.IsNullOrEmpty(Mensaje))
            {
                ContadorMensaje = string.Format(GetLocalizedText("ContadorMensaje"), Mensaje?.Length, MaxContadorMensaje);
            }
            else
            {
                ContadorMensaje = string.Format(GetLocalizedText("ContadorMensaje"), 0, MaxContadorMensaje);
            }
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }
    public string ContadorMensaje
    {
        get => _ContadorMensaje;
        set => SetProperty(ref _ContadorMensaje, value);
    }
    public int MaxContadorMensaje
    {
        get => _MaxContadorMensaje;
        set => SetProperty(ref _MaxContadorMensaje, value);
    }
    public IMvxAsyncCommand SeleccionarMensajeCommand
    {
        get
        {
            return _SeleccionarMensajeCommand ??
            (_SeleccionarMensajeCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarMensajeCommand(), () => CanExecuteSeleccionarMensajeCommand()));
        }
    }

    /// <summary>
    /// Only reveals the message area and changes its label; the message text itself is left
    /// untouched.
    /// </summary>
    private async Task ExecuteSeleccionarMensajeCommand()
    {
        try
        {
            MensajeVisible = true;
            MensajeStr = GetLocalizedText("Mensaje");
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    private bool CanExecuteSeleccionarMensajeCommand()
    {
        return true;
    }
    public bool MensajeVisible
    {
        get => _MensajeVisible;
        set => SetProperty(ref _MensajeVisible, value);
    }
    public string MensajeStr
    {
        get => _MensajeStr;
        set => SetProperty(ref _MensajeStr, value);
    }

    public IMvxAsyncCommand HacerFotoCommand
    {
        get
        {
            return _HacerFotoCommand ??
            (_HacerFotoCommand = new MvxAsyncCommand(async () => await ExecuteHacerFotografiaCommand(), () => CanExecuteHacerFotografiaCommand()));
        }
    }
    /// <summary>
    /// Takes a photo and stores a thumbnail of it in Foto. It returns quietly if the Android
    /// permission check fails, if capture is unsupported, or if no file comes back.
    /// </summary>
    private async Task ExecuteHacerFotografiaCommand()
    {
        try
        {
            // On Android the permission check runs before anything else, and a failed check ends
            // the command without any message.
            if (App.IsAndroid() && !Mvx.IoCProvider.Resolve<IPermissionsService>().CheckPermissions())
            {
                return;
            }

            IImageService _imageService = Mvx.IoCProvider.Resolve<IImageService>();

            if (!MediaPicker.IsCaptureSupported)
            {
                return;
            }

            // A null result, such as a cancelled capture, leaves any previous photo in place.
            FileResult file = await MediaPicker.CapturePhotoAsync(null);

            if (file is null)
            {
                return;
            }

            // On Android the orientation is fixed before the file is read, so the thumbnail is
            // built from the corrected image.
            if (App.IsAndroid())
            {
                await Mvx.IoCProvider.Resolve<Mobile.Platform.Media.IMediaFileExtensions>().FixOrientationAsync(file);
            }

            Stream stream = await file.OpenReadAsync();

            // Only the thumbnail bytes are kept. They become the Foto passed on in the operation
            // data.
            Foto = _imageService.CreateThumbnail(stream.ToArray(), ImageSize.Thumbnail);

            TieneFoto = true;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    private bool CanExecuteHacerFotografiaCommand()
    {
        return true;
    }

    public IMvxAsyncCommand SeleccionarImagenGaleriaCommand
    {
        get
        {
            return _SeleccionarImagenGaleriaCommand ??
            (_SeleccionarImagenGaleriaCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarImagenGaleriaCommand(), () => CanExecuteSeleccionarImagenGaleriaCommand()));
        }
    }

    /// <summary>
    /// Picks an image from storage and turns it into the same kind of thumbnail as a captured
    /// photo.
    /// </summary>
    private async Task ExecuteSeleccionarImagenGaleriaCommand()
    {
        try
        {
            // This flow also checks capture support and returns without opening the picker when
            // capture is not supported.
            if (!MediaPicker.IsCaptureSupported)
            {
                return;
            }

            IMediaStorageService _mediaStorageService = Mvx.IoCProvider.Resolve<IMediaStorageService>();
            IImageService _imageService = Mvx.IoCProvider.Resolve<IImageService>();

            FileResult file = await _mediaStorageService.PickPhoto();

            if (file is null)
            {
                return;
            }

            if (App.IsAndroid())
            {
                await Mvx.IoCProvider.Resolve<Mobile.Platform.Media.IMediaFileExtensions>().FixOrientationAsync(file);
            }

            Stream stream = await file.OpenReadAsync();

            Foto = _imageService.CreateThumbnail(stream.ToArray(), ImageSize.Thumbnail);

            TieneFoto = true;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteSeleccionarImagenGaleriaCommand()
    {
        return true;
    }

    public IMvxAsyncCommand EliminarFotoCommand
    {
        get
        {
            return _EliminarFotoCommand ??
            (_EliminarFotoCommand = new MvxAsyncCommand(async () => await ExecuteEliminarFotografiaCommand(), () => CanExecuteEliminarFotografiaCommand()));
        }
    }

    /// <summary>
    /// Clears the photo and hides the image area, restoring its original "add" label.
    /// </summary>
    private async Task ExecuteEliminarFotografiaCommand()
    {
        try
        {
            Foto = null;
            TieneFoto = false;
            ImagenVisible = false;
            ImagenStr = GetLocalizedText("AgregarImagen");

        }
        catch(Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteEliminarFotografiaCommand()
    {
        return true;
    }

    public bool TieneFoto
    {
        get => _TieneFoto;
        set => SetProperty(ref _TieneFoto, value);
    }

    public byte[] Foto
    {
        get => _Foto;
        set => SetProperty(ref _Foto, value);
    }
    
    public IMvxAsyncCommand AgregarImagenCommand
    {
        get
        {
            return _AgregarImagenCommand ??
            (_AgregarImagenCommand = new MvxAsyncCommand(async () => await ExecuteAgregarImagenCommand(), () => CanExecuteAgregarImagenCommand()));
        }
    }

    /// <summary>
    /// Only reveals the image area and relabels it; a photo is set only by the capture or gallery
    /// commands.
    /// </summary>
    private async Task ExecuteAgregarImagenCommand()
    {
        try
        {
            ImagenVisible = true;
            ImagenStr = GetLocalizedText("Imagen");
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    private bool CanExecuteAgregarImagenCommand()
    {
        return true;
    }
    public string ImagenStr
    {
        get => _ImagenStr;
        set => SetProperty(ref _ImagenStr, value);
    }
    public bool ImagenVisible
    {
        get => _ImagenVisible;
        set => SetProperty(ref _ImagenVisible, value);
    }

    /// <summary>
    /// The continue command. Its CanExecute needs an account, at least one recipient, a validated
    /// amount and a non-empty concept.
    /// </summary>
    public IMvxAsyncCommand ContinuarCommand
    {
        get
        {
            return _ContinuarCommand ??
            (_ContinuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));
        }
    }
    /// <summary>
    /// Runs the final checks, builds the operation data, and navigates to the detail or
    /// authorisation step. Tracking follows the navigation call.
    /// </summary>
    private async Task ExecuteContinuarCommand()
    {
        try
        {
            IsBusy = true;
            // A non-operable account stops the flow with an alert. The finally block clears IsBusy
            // on this return.
            if (!CuentaSeleccionada.EsOperable)
            {
                await _navigationService.ShowAlertDialogAsync("La cuenta seleccionada no es operable", "", "Ok");
                return;
            }

            // When ImporteVM is null the lifted comparison is false, so this alert appears only
            // for an amount above the maximum.
            if (ImporteVM?.Amount > ImporteMaximo.Amount)
            {
                await _navigationService.ShowAlertDialogAsync(string.Format(GetLocalizedText("MaxImporteSuperado"), ImporteMaximo.ToString(), ImporteVM?.Currency), GetLocalizedText("MaxImporteSuperadoTitulo"), "Ok");
                IsBusy = false;
                return;
            }
            
            // CanExecuteContinuarCommand guarantees a non-empty concept here. The message is
            // normalized only when present and is passed as it is otherwise.
            string conceptoNormalizado = Concepto.NormalizeBizumOperaciones();
            // Example: 10 € to three recipients gives a 30 € total, while ImporteIndividual stays
            // at 10 €.
            _ImporteTotal = new AmountViewModel(ImporteVM.AmountValue * (DestinatariosSeleccionados?.Count ?? 1), ImporteVM.Currency);
            string mensajeNormalizado = !string.IsNullOrEmpty(Mensaje) ? Mensaje.NormalizeBizumOperaciones() : Mensaje;

            var datosOperacion = new BizumDatosOperacionItemViewModel
            {
                CuentaOrigen = CuentaSeleccionada,
                Destinatarios = DestinatariosSeleccionados.ToList(),
                ImporteIndividual = ImporteVM,
                Importe = _ImporteTotal,
                Concepto = conceptoNormalizado,
                Mensaje = mensajeNormalizado,
                Foto = Foto
            };

            // When the selected account is the Bizum profile account, the flow goes straight to
            // the detail step; any other account goes through the authorisation step first.
            if (CuentaSeleccionada.Iban == App.Usuario.PerfilBizum.CuentaUsuario?.Iban)
            {
                var args = new BizumEnviarDetalleViewModelArgs()
                {
                    DatosOperacion = datosOperacion,
                    Flat = flat,
                };

                await _navigationService.Navigate<BizumEnviarDetalleViewModel, BizumEnviarDetalleViewModelArgs>(args);
            }
            else
            {
                var args = new BizumEnviarAutorizacionCuentaViewModelArgs()
                {
                    DatosOperacion = datosOperacion,
                    Flat = flat,
                };
                
                await _navigationService.Navigate<BizumEnviarAutorizacionCuentaViewModel, BizumEnviarAutorizacionCuentaViewModelArgs>(args);
            }
            // Tracking runs after the Navigate call returns and uses _ImporteTotal and flat as set
            // above.
            BizumEnviarFlat();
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
    /// <summary>
    /// Every setter involved in these conditions calls RaiseCanExecuteChanged, which keeps the
    /// button state current.
    /// </summary>
    private bool CanExecuteContinuarCommand()
    {
        return CuentaSeleccionada != null
            && DestinatariosSeleccionados != null
            && DestinatariosSeleccionados.Any()
            && ImporteTextoValidados
            && !string.IsNullOrEmpty(Concepto);
    }
    #endregion
    /// <summary>
    /// This view model supplies no data layer dictionary; its tracking is sent through
    /// BizumEnviarFlat.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }

    public override bool UsarAspaParaCancelar => true;

    /// <summary>
    /// Completes flat with the product, process, recipient term and total amount, then tracks step
    /// "1" with status "iniciado" through TrackState.
    /// </summary>
    private void BizumEnviarFlat()
    {
        flat.ProductName = "bizum";
        flat.ProcessName = "enviar bizum";
        // The term depends only on the recipient count: two or more give "a varias personas", and
        // one gives "a una persona".
        flat.ProcessTerm = DestinatariosSeleccionados.Count > 1 ? "a varias personas": "a una persona";
        // N2 uses two decimals with the current culture's separators. For example, a 30 € total
        // becomes "30.00" in a culture that uses a dot as its decimal separator.
        flat.ProcessQuantity = $"{_ImporteTotal.AmountValue:N2}";
        // The section names, product area, product type, process type and step number are fixed
        // values here; the rest comes from flat.
        TrackState(new DataLayerBuilder().WithSubsections("cuentas", "operaciones bizum", "1 inicio", "", "", "")
                                    .WithProductName(flat?.ProductName)
                                    .WithProductArea("particulares")
                                    .WithProductCode(flat?.ProductCode)
                                    .WithProductType("cuentas")
                                    .WithProcessStep("1")
                                    .WithProcessType("operativa cliente")
                                    .WithProcessName(flat?.ProcessName)
                                    .WithProcessOrigin(flat?.ProcessOrigin)
                                    .WithTransactionID(flat?.TransactionId)
                                    .WithProcessQuantity(flat?.ProcessQuantity)
                                    .WithProcessStatus("iniciado")
                                    .WithProcessTerm(flat?.ProcessTerm)
                                    .WithEvent(1, flat?.TransactionId)
                                    .Build());
    }
    
}
