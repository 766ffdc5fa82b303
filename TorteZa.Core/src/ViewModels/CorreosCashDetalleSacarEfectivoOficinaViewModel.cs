/*
 * Loads the detail of one CorreosCash send operation and exposes its state history, locator,
 * account, recipient name and amounts for binding. Initialize fetches the detail through
 * ICorreosCashManager using the id from the input operation, and CargarDatos fills the bound
 * properties and keeps the raw response in a field. The repeat and cancel commands reuse that
 * stored response to prefill the next screen. Setting EstadoActual re-evaluates the cancel
 * command, which runs only while the order is Disponible or EnAdmision. After navigating to the
 * cancel screen, an audit event is recorded with the recipient name split across two fields.
 */
using MvvmCross;
using MvvmCross.Commands;

using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Refit;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;

namespace TorteZa.Core.ViewModels;

public class CorreosCashDetalleSacarEfectivoOficinaViewModel : BaseWizardViewModel<CorreosCashDetalleSacarEfectivoOficinaViewModelArgs>
{
    /// <summary>
    /// Raw response from the last successful load; it stays null when the response was null or the
    /// call threw, and both the repeat and cancel commands read it.
    /// </summary>
    private GetDetalleEnvioCorreosCashResponse detalle;
    bool _noDisponible;
    EstadoOrden _estadoActual;
    IList<CorreosCashOperacionEstadoViewModel> _estados;
    string _localizador;
    string _cuenta;
    string _nombre;
    AmountViewModel _importe;
    AmountViewModel _comision;
    AmountViewModel _total;

    #region Constructor

    public CorreosCashDetalleSacarEfectivoOficinaViewModel()
    {
    }

    #endregion

    #region Overrided methods

    public async override Task Initialize()
    {
        await base.Initialize();
        try
        {
            // IsBusy is reset in the finally block, so the busy indicator clears on success, on a
            // null response and on any exception.
            IsBusy = true;
            Title = GetLocalizedText(nameof(Title));
            // A null response is not an error: it sets NoDisponible instead of going through
            // HandleTalvotixError.
            var response = await Mvx.IoCProvider.Resolve<ICorreosCashManager>().GetDetalleEnvio(InputParameter.Operacion.IdOperacion);
            if (response != null)
            {
                CargarDatos(response);
            }
            else
            {
                NoDisponible = true;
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

    private void CargarDatos(GetDetalleEnvioCorreosCashResponse detalle)
    {
        // EstadoActual must be set before Estados is built, because each row's IsEstadoActual
        // compares its state against it; setting it also refreshes whether
        // CancelarOperacionCommand can run.
        EstadoActual = detalle.Estado;
        // Each history entry becomes one row, named by localizing the enum member's ToString() as
        // a key; every entry whose state equals the current one is flagged as current, not just
        // the latest.
        Estados = detalle.HistoricoEstados.Select(e => new CorreosCashOperacionEstadoViewModel
        {
            Nombre = GetLocalizedText(e.Estado.ToString()),
            FechaDesde = e.FechaHoraCambio,
            Estado = e.Estado,
            IsEstadoActual = e.Estado == EstadoActual,
            Descripcion = GetDescripcionEstado(e.Estado)
        }).ToList();
        Localizador = detalle.Localizador;
        // The account comes from the input operation, not from the response.
        Cuenta = InputParameter.Operacion.NumeroCuenta;

        // Comision comes from the response but Importe comes from the input operation, and Total
        // is their sum, e.g. 100 + 1.5 gives 101.5 €.
        Comision = new AmountViewModel(Convert.ToDouble(detalle.Comision), "€");
        var datos = detalle.DatosDestinatario;
        // Only non-blank name parts are joined with single spaces, e.g. "Ana", null, "Ruiz" gives
        // "Ana Ruiz" with no double space.
        Nombre = string.Join(" ", new[] { datos.Nombre, datos.Apellido1, datos.Apellido2 }.Where(s => !string.IsNullOrWhiteSpace(s)).ToArray());
        Importe = new AmountViewModel(Convert.ToDouble(InputParameter.Operacion.Importe), "€");
        Total = new AmountViewModel(Importe.AmountValue + Comision.AmountValue, "€");
        this.detalle = detalle;
    }

    /// <summary>
    /// Maps an order state to its localized description; any state not listed, such as Disponible,
    /// gets an empty string.
    /// </summary>
    private string GetDescripcionEstado(EstadoOrden estado)
    {
        switch (estado)
        {
            case EstadoOrden.EnAdmision:
                return GetLocalizedText("DescripcionEnAdmision");
            case EstadoOrden.Completada:
                return GetLocalizedText("DescripcionCompletada");
            case EstadoOrden.Caducada:
                return GetLocalizedText("DescripcionCaducada");
            case EstadoOrden.Cancelada:
                return GetLocalizedText("DescripcionCancelada");
            case EstadoOrden.DEVUELTO_POR_CANCELACION:
                return GetLocalizedText("DescripcionDevueltaCancelacion");
            case EstadoOrden.DEVUELTO_POR_CADUCIDAD:
                return GetLocalizedText("DescripcionDevueltaCaducidad");
            default:
                return string.Empty;
        }
    }

    #endregion

    #region Propiedades

    public bool NoDisponible
    {
        get => _noDisponible;
        set
        {
            SetProperty(ref _noDisponible, value);
        }
    }

    public EstadoOrden EstadoActual
    {
        get => _estadoActual;
        set
        {
            SetProperty(ref _estadoActual, value);
            // CanExecuteCancelarOperacionCommand depends on this value, so without this call a
            // bound cancel button would keep a stale enabled state.
            CancelarOperacionCommand.RaiseCanExecuteChanged();
        }
    }

    public IList<CorreosCashOperacionEstadoViewModel> Estados
    {
        get => _estados;
        set
        {
            SetProperty(ref _estados, value);
        }
    }

    public string Localizador
    {
        get => _localizador;
        set
        {
            SetProperty(ref _localizador, value);
        }
    }

    public string Cuenta
    {
        get => _cuenta;
        set
        {
            SetProperty(ref _cuenta, value);
        }
    }

    public string Nombre
    {
        get => _nombre;
        set
        {
            SetProperty(ref _nombre, value);
        }
    }

    public AmountViewModel Importe
    {
        get => _importe;
        set
        {
            SetProperty(ref _importe, value);
        }
    }

    public AmountViewModel Comision
    {
        get => _comision;
        set
        {
            SetProperty(ref _comision, value);
        }
    }

    public AmountViewModel Total
    {
        get => _total;
        set
        {
            SetProperty(ref _total, value);
        }
    }

    #endregion

    #region Comandos

    IMvxAsyncCommand _repetirOperacionCommand;
    /// <summary>
    /// Created lazily on first access and reused after that.
    /// </summary>
    public IMvxAsyncCommand RepetirOperacionCommand =>
        _repetirOperacionCommand ?? (_repetirOperacionCommand = new MvxAsyncCommand(ExecuteRepetirOperacionCommand, CanExecuteRepetirOperacionCommand));
    /// <summary>
    /// Builds a send form prefilled with the amount, account and recipient name parts from the
    /// stored response, flags it as a repetition, and navigates to the send screen. The audit event
    /// is raised only after navigation returns, with no request data, and is not awaited.
    /// </summary>
    async Task ExecuteRepetirOperacionCommand()
    {
        try
        {
            IsBusy = true;
            var cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            var cuentas = await cuentasManager.GetMisCuentas();
            if (cuentas != null && cuentas.Any())
            {
                var c = cuentasManager.MappingCuentas(cuentas.Where(c => c.EsConsultable).ToList())
                                    .FirstOrDefault(c => c.Iban == Cuenta);
            }

            var args = new CorreosCashSacarEfectivoViewModelArgs()
            {
                Title = GetLocalizedText("RepetirOperacion"),
                Formulario = new CorreosCashFormularioEnvio
                {
                    TipoEnvio = TipoOrden.EnviarOficinaEfectivoCorreosCash,
                    Importe = Importe,
                    Cuenta = Cuenta,
                    Nombre = detalle.DatosDestinatario.Nombre,
                    PrimerApellido = detalle.DatosDestinatario.Apellido1,
                    SegundoApellido = detalle.DatosDestinatario.Apellido2
                },
                Flat = InputParameter?.Flat,
                EsRepeticion = true
            };
            await _navigationService.Navigate<CorreosCashSacarEfectivoViewModel, CorreosCashSacarEfectivoViewModelArgs>(args);
            Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.CorreosCashSacarEnCorreosRepetir, null).LogExceptions();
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
    bool CanExecuteRepetirOperacionCommand()
    {
        return true;
    }

    IMvxAsyncCommand _cancelarOperacionCommand;
    public IMvxAsyncCommand CancelarOperacionCommand =>
        _cancelarOperacionCommand ?? (_cancelarOperacionCommand = new MvxAsyncCommand(ExecuteCancelarOperacionCommand, CanExecuteCancelarOperacionCommand));
    /// <summary>
    /// Passes the whole stored response to the cancel screen, then records the cancel audit event;
    /// unlike repeat, it does not toggle IsBusy.
    /// </summary>
    async Task ExecuteCancelarOperacionCommand()
    {
        try
        {
            var args = new CorreosCashCancelarSacarEfectivoDetalleViewModelArgs()
            {
                Operacion = detalle,
                Flat = InputParameter?.Flat
            };

            await _navigationService.Navigate<CorreosCashCancelarSacarEfectivoDetalleViewModel, CorreosCashCancelarSacarEfectivoDetalleViewModelArgs>(args);

            RegistrarEventoAuditoria(true);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    /// <summary>
    /// Cancelling is allowed only while the order is Disponible or EnAdmision; every other state
    /// disables the command.
    /// </summary>
    bool CanExecuteCancelarOperacionCommand()
    {
        return EstadoActual == EstadoOrden.Disponible ||
               EstadoActual == EstadoOrden.EnAdmision;
    }


    IMvxAsyncCommand _VolverAInicioCommand;
    public IMvxAsyncCommand VolverAInicioCommand =>
        _VolverAInicioCommand ?? (_VolverAInicioCommand = new MvxAsyncCommand(ExecuteVolverAInicioCommand, CanExecuteVolverAInicioCommand));
    async Task ExecuteVolverAInicioCommand()
    {
        try
        {
            // RootViewPresentationHint asks the presenter to return to the root view instead of
            // pushing a new one.
            await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    bool CanExecuteVolverAInicioCommand()
    {
        return true;
    }
    #endregion

    #region Navegación

    public async override Task OnBackNavigation()
    {
        // Going back simply closes this view model.
        await _navigationService.Close(this);
    }
    #endregion

    #region Tracking

    /// <summary>
    /// Splits the recipient name into two fields of at most 40 characters each; anything past 80
    /// characters is dropped. A name of 40 characters or less goes whole into the first field.
    /// </summary>
    private void RegistrarEventoAuditoria(bool cancelar = false)
    {
        var eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();
        //Datos Ampliados
        var nombreFrag = Nombre;
        string ampliado1 = nombreFrag;
        string ampliado2 = string.Empty;
        // Worked example: a 50-character name gives 40 characters in the first field and 10 in the
        // second; with 95 characters the second field keeps characters 40 to 79.
        if (Nombre.Length > 40)
        {
            ampliado1 = nombreFrag.Substring(0, 40);
            ampliado2 = nombreFrag.Substring(40, nombreFrag.Length - 40);

            if (ampliado2.Length > 40)
            {
                ampliado2 = ampliado2.Substring(0, 40);
            }
        }

        // Cuenta2 carries the commission formatted with "N2", so 1.5 becomes "1.50" or "1,50"
        // depending on the current culture; the amount is converted from double to decimal.
        var req = new CrearEventoAuditoriaRequest
        {
            Cuenta1 = Cuenta,
            Cuenta2 = Comision.AmountValue.ToString("N2"),
            Importe = Convert.ToDecimal(Importe.AmountValue),
            DatoAmpliadoNegocio1 = ampliado1,
            DatoAmpliadoNegocio2 = ampliado2
        };

        // The flag only selects the event type; the request payload is the same either way.
        if (cancelar)
        {
            eventoManager.RegistrarEvento(EventoAuditoriaEnum.CorreosCashSacarEnCorreosCancelar, req).LogExceptions();
        }
        else
        {
            eventoManager.RegistrarEvento(EventoAuditoriaEnum.CorreosCashSacarEnCorreosRepetir, req).LogExceptions();
        }
    }
    #endregion
    #region Track Adobe migration WIP
    /// <summary>
    /// Subsections are padded with empty strings to six levels; the process origin comes from the
    /// input Flat and is null when the args or Flat are missing.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
    {

        return new DataLayerBuilder().WithSubsections("cuentas", "correos cash", "mis operaciones", "detalle operacion", string.Empty, string.Empty)
            .WithProductType("cuentas")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .Build();
    }
    #endregion
}
