/*
 * Shows the detail of a pending multi-signature operation that replaces a direct debit's charge
 * account, and lets the user sign it, leave it pending or open online banking. Initialize copies
 * the signed flag from the wizard input and, when a pending item is present, asks
 * IDomiciliacionesModificarManager for the detail by the item's Guid. The response fills the
 * bindable properties, including the previous and new charge accounts. Signers already marked as
 * signed become a numbered list. The commands either close this screen or push
 * MultiFirmaIndividualFirmaViewModel with the one operation id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Domiciliaciones;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Responses;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Modelo de vista: MultiFirmaCambiarCuentaCargoDomiciliacionInfoViewModel.
/// </summary>
public class MultiFirmaCambiarCuentaCargoDomiciliacionInfoViewModel : BaseWizardViewModel<MultiFirmaCambiarCuentaCargoDomiciliacionInfoViewModelArgs>
{
    #region Campos privados

    /// <summary>
    /// Backing fields for the bound properties, written through setters where SetProperty raises
    /// change notification only when the value differs; the last three cache lazily built commands.
    /// </summary>
    private bool _esOperacionFirmada;
    private string _subtitulo;
    private string _usuarioCreador;
    private string _fechaOperacion;
    private string _titular;
    private string _referenciaDomiciliacion;
    private string _emisora;
    private string _referenciaMandato;
    private string _cuentaCargoAnterior;
    private string _cuentaCargoNueva;
    private bool _hayFirmasCompletadas;
    private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
    private IMvxAsyncCommand _consultarBancaDigitalCommand;
    private IMvxAsyncCommand _dejarPendienteCommand;
    private IMvxAsyncCommand _firmarCommand;

    #endregion

    #region Constructor

    public MultiFirmaCambiarCuentaCargoDomiciliacionInfoViewModel() 
    {
    }

    /// <summary>
    /// Método que implementa la inicialización del ViewModel.
    /// </summary>
    /// <returns>Tarea asíncrona</returns>
    public override async Task Initialize()
    {
        // The base initialization runs before the try block, so its exceptions are not passed to
        // HandleTalvotixError and IsBusy is not yet set.
        await base.Initialize();
        try
        {
            // IsBusy stays true for the whole detail load and is cleared in the finally block,
            // whether the load succeeds or throws.
            IsBusy = true;
            
            Title = GetLocalizedText("Title");

            EsOperacionFirmada = InputParameter.EsOperacionFirmada;
            
            FirmasPendientesItemViewModel? op = InputParameter?.FirmaPendiente;
            if (op != null)
            {
                // Errors from the service, including an IdOperacion that is not a valid Guid, are
                // caught below and reported through HandleTalvotixError.
                await LoadDetalleInfo(op);    
            }
        }
        catch(Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }
    
    /// <summary>
    /// Resolves the manager from the IoC container on every call and requests the detail for the
    /// operation id. Its fields are copied into the bound properties only when a response comes
    /// back; with a null response every property keeps its previous value.
    /// </summary>
    private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
    {
        IDomiciliacionesModificarManager manager = MvvmCross.Mvx.IoCProvider.Resolve<IDomiciliacionesModificarManager>();
        GetDetalleOperacionModificarDomiciliacionResponse result = await manager.GetDetalleOperacion(new Guid(_operacion.IdOperacion));

        if (result is not null)
        {

            // The subtitle comes from the pending item passed in, not from the response, yet it is
            // only assigned when the response is non-null.
            Subtitulo = _operacion.Subtitulo;
            UsuarioCreador = result.Ordenante;
            // Two-digit day and month, four-digit year and 24-hour time; the '/' becomes the
            // current culture's date separator, and a missing date leaves the property null.
            FechaOperacion = result.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
            Titular = result.TitularDomiciliacion;
            ReferenciaDomiciliacion = result.ReferenciaDomiciliacion;
            Emisora = result.Emisora;
            ReferenciaMandato = result.ReferenciaMandato;
            // Both account numbers go through StringToShortOfuscadoCuentaConverter.OfuscarNumero
            // instead of being shown as received.
            CuentaCargoAnterior = StringToShortOfuscadoCuentaConverter.OfuscarNumero(result.CuentaCargoAnterior);
            CuentaCargoNueva = StringToShortOfuscadoCuentaConverter.OfuscarNumero(result.CuentaCargoNueva);
            
            if(result.Firmantes is not null && result.Firmantes is not null)
            {
                // True when at least one signer has Firmado set. HayFirmasCompletadas is only ever
                // set to true, so with no signed entries it keeps its previous value and
                // ListaFirmasCompletadas stays null.
                bool algunoFirmado = result.Firmantes.Where(_list => _list.Firmado).Any();
                if (algunoFirmado)
                {
                    HayFirmasCompletadas = true;
                    ListaFirmasCompletadas = MappingDatosFirmantes(result.Firmantes.Where(_list => _list.Firmado));
                }
            }
        }
    }

    /// <summary>
    /// Numbers the already-filtered signers from 1 in enumeration order. For example, entries
    /// signed, unsigned, signed reach here as two items labelled "Firma 1" and "Firma 2", so the
    /// label does not reflect the original position. An empty input yields an empty list.
    /// </summary>
    private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
    {
        List<DatosFirmasItemViewModel> lista = [];
        
        var i = 0;
        foreach (Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante item in _firmas)
        {
            i++;
            DatosFirmasItemViewModel datosFirmantes = new()
            {
                NumFirma = $"Firma {i}",
                IdFirmante = item.IdFirmante,
                FechaCreacion = item.FechaFirma
            };
            lista.Add(datosFirmantes);
        }
        return lista;
    }
    
    #endregion

    #region Propiedades públicas
    
    public bool EsOperacionFirmada
    {
        get => _esOperacionFirmada;
        set => this.SetProperty(ref _esOperacionFirmada, value);
    }
    
    public string Subtitulo
    {
        get => _subtitulo;
        set => this.SetProperty(ref _subtitulo, value);
    }

    public string UsuarioCreador
    {
        get => _usuarioCreador;
        set => this.SetProperty(ref _usuarioCreador, value);
    }

    public string FechaOperacion
    {
        get => _fechaOperacion;
        set => this.SetProperty(ref _fechaOperacion, value);
    }

    public string Titular
    {
        get => _titular;
        set => this.SetProperty(ref _titular, value);
    }

    public string ReferenciaDomiciliacion
    {
        get => _referenciaDomiciliacion;
        set => this.SetProperty(ref _referenciaDomiciliacion, value);
    }

    public string Emisora
    {
        get => _emisora;
        set => this.SetProperty(ref _emisora, value);
    }

    public string ReferenciaMandato
    {
        get => _referenciaMandato;
        set => this.SetProperty(ref _referenciaMandato, value);
    }

    public string CuentaCargoAnterior
    {
        get => _cuentaCargoAnterior;
        set => this.SetProperty(ref _cuentaCargoAnterior, value);
    }

    public string CuentaCargoNueva
    {
        get => _cuentaCargoNueva;
        set => this.SetProperty(ref _cuentaCargoNueva, value);
    }

    public bool HayFirmasCompletadas
    {
        get => _hayFirmasCompletadas;
        set => this.SetProperty(ref _hayFirmasCompletadas, value);
    }
    public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
    {
        get => _listaFirmasCompletadas;
        set => this.SetProperty(ref _listaFirmasCompletadas, value);
    }
    
    public override bool UsarAspaParaCancelar => false;

    #endregion

    #region Comandos

    /// <summary>
    /// Built on first access and cached, so bindings see one instance; the final false makes
    /// MvxAsyncCommand refuse a new execution while one is still running.
    /// </summary>
    public IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ??= new MvxAsyncCommand(
        async () => await ExecuteConsultarBancaDigitalCommand(),
        CanExecuteConsultarBancaDigitalCommand, false);

    /// <summary>
    /// Reads the configured resource "BancaWeb.Url.Base", opens its Recurso as an external web
    /// page, then closes this screen. If either step throws, the close is skipped and the error is
    /// reported with navigateBack false.
    /// </summary>
    private async Task ExecuteConsultarBancaDigitalCommand()
    {
        try
        {
            IConfiguracionManager configuracionManager = MvvmCross.Mvx.IoCProvider.Resolve<IConfiguracionManager>();
            
            var response = await configuracionManager.ObtenerRecurso("BancaWeb.Url.Base");

            Navigate(string.Empty, TipoAccion.ExternalWeb, response.Recurso, string.Empty, isPdfBuzon:false);
            
            await _navigationService.Close(this);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, navigateBack: false);
        }
    }

    private bool CanExecuteConsultarBancaDigitalCommand()
    {
        return true;
    }

    public IMvxAsyncCommand DejarPendienteCommand => _dejarPendienteCommand ??= new MvxAsyncCommand(
        async () => await ExecuteDejarPendienteCommand(),
        CanExecuteDejarPendienteCommand, false);

    /// <summary>
    /// Only closes this screen; no manager is called, so nothing is sent for the operation.
    /// </summary>
    private async Task ExecuteDejarPendienteCommand()
    {
        try
        {
            await _navigationService.Close(this);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, navigateBack: false);
        }
    }

    private bool CanExecuteDejarPendienteCommand()
    {
        return true;
    }

    public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(
        async () => await ExecuteFirmarCommand(),
        CanExecuteFirmarCommand, false);

    /// <summary>
    /// Puts the input's IdOperacion into a one-element Operaciones list and pushes the signing
    /// screen without closing this one, so it remains underneath.
    /// </summary>
    private async Task ExecuteFirmarCommand()
    {
        try
        {
            MultiFirmaIndividualFirmaViewModelArgs _operacionModificar = new ()
            {
                
                Operaciones = [ InputParameter.FirmaPendiente.IdOperacion ]
            };
            
            await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(_operacionModificar);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, navigateBack: false);
        }
    }

    private bool CanExecuteFirmarCommand()
    {
        return true;
    }
    
    #endregion

    #region Métodos navegación
    
    /// <summary>
    /// Llamado si se pulsa el botón atrás. Se usa para re-escribir el comportamiento por defecto de los ViewModel.
    /// </summary> 
    /// <returns>Tarea asíncrona</returns>
    public override async Task OnBackNavigation()
    {
        // Back navigation just closes this screen, the same as DejarPendienteCommand.
        await _navigationService.Close(this);
    }

    
    #endregion
}
