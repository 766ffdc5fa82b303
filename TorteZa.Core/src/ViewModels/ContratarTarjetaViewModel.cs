/*
 * Drives one wizard step for contracting a card: Initialize loads the product's basic data, the
 * master data (client addresses plus branch and managing office) and the accounts, in that order,
 * and stops with an alert when no account is usable. The user then picks an account, confirms it
 * with SiguienteCuentaCommand to open the address section, and chooses either one home address or
 * delivery to the branch. ContratarTarjetaCommand builds a simulation request from the fields
 * loaded during Initialize and the user's choices. A rejected simulation navigates to the error
 * page; otherwise the operation id, the summary data and the shared analytics object go to the
 * detail step. Analytics steps 1 to 3 are sent through TrackState, all reading the same _flat
 * object.
 */
using TorteZa.Core;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.TrajetasContratacion;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Overrides IsNonReturnableCheckpoint to true and UsarAspaParaCancelar to true. The private fields
/// below are filled during Initialize and read later by the command handlers.
/// </summary>
public class ContratarTarjetaViewModel : BaseReturnableWizardViewModel<ContratarTarjetaViewModelArgs>
{
    /// <summary>
    /// Managing office from the master data. It is sent as OficinaDestino only when the office
    /// option is chosen.
    /// </summary>
    string _domicilioGestora;
    /// <summary>
    /// Branch whose correspondence-window address is shown and sent for the office option. It stays
    /// null until LoadOficinas has run.
    /// </summary>
    Oficina _oficinaBancaria;
    /// <summary>
    /// Operation id from a non-rejected simulation. It is passed to the detail step.
    /// </summary>
    Guid _idOperacion;
    /// <summary>
    /// Analytics properties shared by all three tracking steps. It is set in InicializarFlat and
    /// handed to the detail step.
    /// </summary>
    private PropiedadesFlat _flat;
    /// <summary>
    /// Basic product data. GetRequest and the confirmation summary read Convenio, the INE contract
    /// indicator, RequiereTitular, TipoTarjeta and RelacionCorrespondencia from it.
    /// </summary>
    GetDatosBasicosTarjetaResponse _datosBasicosTarjeta;
    GetDatosMaestrosTarjetaResponse _datosMaestrosTarjetas;
    /// <summary>
    /// Address text last written by GetRequest. ExecuteContratarTarjetaCommand reads it to build
    /// the summary, so it is only meaningful after GetRequest has run.
    /// </summary>
    string direccion;

    protected override bool IsNonReturnableCheckpoint => true;

    public override bool UsarAspaParaCancelar { get => true; }


    public ContratarTarjetaViewModel() : base()
    {
    }

    /// <summary>
    /// Runs the three loads one after another. If the account list ends up null or empty, an alert
    /// is shown and the method returns before the card label, the analytics and the address-section
    /// state are set. Any exception goes to HandleTalvotixError, and IsBusy is cleared in finally
    /// on every path.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");


            await LoadDatosBasicosProducto();
            await LoadOficinas();
            await LoadCuentas();
            if (Cuentas == null || !Cuentas.Any())
            {
                await _navigationService.ShowAlertDialogAsync("No dispone de cuentas para realizar esta operación", "", "Ok");
                return;
            }

            // Joins type and name with one space. For example, type "Crédito" and name "Oro" give
            // "Crédito Oro"; a null InputParameter gives a lone space.
            TipoTarjeta = InputParameter?.TarjetaSeleccionada.TipoTarjeta + " " + InputParameter?.TarjetaSeleccionada.NombreTarjeta;

            // Runs only after the account check, so step 1 analytics are not sent when the user
            // has no usable account.
            InicializarFlat();

            // Keeps the address section disabled until an account is confirmed through
            // SiguienteCuentaCommand.
            DireccionEnvioEnabled = false;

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

    private string _TipoTarjeta;
    public string TipoTarjeta
    {
        get => _TipoTarjeta;
        set => SetProperty(ref _TipoTarjeta, value);
    }


    /// <summary>
    /// Requests the data for the selected card's product id. A null InputParameter or card passes
    /// null to the manager.
    /// </summary>
    async Task LoadDatosBasicosProducto()
    {
        GetDatosBasicosTarjetaResponse result = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>().GetDatosBasicosProducto(InputParameter?.TarjetaSeleccionada?.IdProducto);
        _datosBasicosTarjeta = result;
    }

    List<CuentaItemViewModel> cuentas;
    /// <summary>
    /// Keeps only accounts that are both operable and consultable. A null or empty manager result
    /// leaves Cuentas null, and a filter that removes everything gives an empty list; Initialize
    /// treats both cases as having no accounts.
    /// </summary>
    async Task LoadCuentas()
    {
        IEnumerable<CuentaManagerModel> cuentaList = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();

        if (cuentaList != null && cuentaList.Any())
            Cuentas = MappingCuentas(cuentaList.Where(c => c.EsOperable && c.EsConsultable).ToList());
    }

    /// <summary>
    /// Drops accounts that CuentasHelper.EsCuentaMetas flags and maps the rest to unselected items
    /// with a balance view model. The order of the input list is kept.
    /// </summary>
    List<CuentaItemViewModel> MappingCuentas(List<CuentaManagerModel> cuentaManagerModels)
    {
        List<CuentaItemViewModel> result = [];
        foreach (CuentaManagerModel item in cuentaManagerModels)
        {
            // The helper receives the whole filtered list along with each IBAN, not just the
            // current item.
            if (!CuentasHelper.EsCuentaMetas(item.Iban, cuentaManagerModels))
            {
                CuentaItemViewModel model = new CuentaItemViewModel()
                {
                    Alias = item.Alias,
                    CodigoMoneda = item.CodigoMoneda,
                    Iban = item.Iban,
                    NumCuenta = item.Numero,
                    IbanFormateado = item.IbanFormateado,
                    IdBanco = item.IdBanco,
                    IdInternoCuenta = item.IdInternoCuenta,
                    IsSelected = false,
                    SaldoCapital = new AmountViewModel(item.SaldoCapital, item.SimboloMoneda),
                    SimboloMoneda = item.SimboloMoneda
                };

                result.Add(model);
            }
        }

        return result;
    }

    /// <summary>
    /// A null Domicilios collection throws here and the error goes to HandleTalvotixError from
    /// Initialize. The branch and the managing office are kept for the send-to-branch option.
    /// </summary>
    async Task LoadOficinas()
    {
        GetDatosMaestrosTarjetaResponse datosMaestros = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>().GetDatosMaestrosTarjetas();
        // Every address starts unselected; the address and office commands change the selection
        // later.
        List<DireccionEnvio> direccionesEnvio = [];
        foreach (DomicilioCliente item in datosMaestros.Domicilios)
        {
            DireccionEnvio direccion = new DireccionEnvio()
            {
                CodigoPostal = item.CodigoPostal,
                Direccion = item.Direccion,
                Escalera = item.Escalera,
                EsDomicilioPrincipal = item.EsDomicilioPrincipal,
                IndiceDomicilio = item.IndiceDomicilio,
                Piso = item.Piso,
                Portal = item.Portal,
                Puerta = item.Puerta,
                Seleccionada = false,
                Situacion = item.Situacion
            };

            direccionesEnvio.Add(direccion);
        }

        _oficinaBancaria = datosMaestros.OficinaBancaria;
        _domicilioGestora = datosMaestros.OficinaGestora;

        // Assigned after the loop so bindings receive the complete list in a single property
        // change.
        DireccionesEnvio = direccionesEnvio;
    }



    public List<CuentaItemViewModel> Cuentas
    {
        get => cuentas;
        set => SetProperty(ref cuentas, value);
    }

    CuentaItemViewModel cuentaSeleccionada;
    /// <summary>
    /// Raises CanExecuteChanged on the next and contract commands, because both can-execute checks
    /// read this property.
    /// </summary>
    public CuentaItemViewModel CuentaSeleccionada
    {
        get => cuentaSeleccionada;
        set
        {
            SetProperty(ref cuentaSeleccionada, value);
            SiguienteCuentaCommand.RaiseCanExecuteChanged();
            ContratarTarjetaCommand.RaiseCanExecuteChanged();
        }
    }

    IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
    /// <summary>
    /// Can run only while Cuentas holds at least one item.
    /// </summary>
    public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand =>
        _seleccionarCuentaCommand ??= new MvxAsyncCommand<CuentaItemViewModel>(async cuenta => await ExecuteSeleccionarCuentaCommand(cuenta), cuenta => CanExecuteSeleccionarCuentaCommand());
    /// <summary>
    /// Marks only the chosen account as selected, then resets the address step: it disables the
    /// section, clears the address text and the office flag, and unselects every address. Clearing
    /// DireccionEnvioSeleccionadaStr makes ContratarTarjetaCommand unavailable, so changing the
    /// account forces a new address choice.
    /// </summary>
    async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
    {
        try
        {
            //Set seleccionado
            foreach (CuentaItemViewModel item in Cuentas)
            {
                item.IsSelected = false;
            }
            cuenta.IsSelected = true;
            CuentaSeleccionada = cuenta;
            DireccionEnvioEnabled = false;

            //Limpiamos direcciones
            DireccionEnvioSeleccionadaStr = null;
            EnvioAMiOficinaSeleccionado = false;
            foreach (DireccionEnvio item in DireccionesEnvio)
            {
                item.Seleccionada = false;
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    private bool CanExecuteSeleccionarCuentaCommand()
    {
        return Cuentas != null && Cuentas.Any();
    }


    IMvxAsyncCommand _siguienteCuentaCommand;
    public IMvxAsyncCommand SiguienteCuentaCommand =>
        _siguienteCuentaCommand ??= new MvxAsyncCommand(async () => await ExecuteSiguienteCuentaCommand(), () => CanExecuteSiguienteCuentaCommand());
    /// <summary>
    /// Enables and expands the address section; expanding it collapses the accounts section through
    /// the DireccionEnvioExpanded setter. It then sends step 2 analytics. It is available only
    /// while an account is selected.
    /// </summary>
    async Task ExecuteSiguienteCuentaCommand()
    {
        try
        {
            DireccionEnvioEnabled = true;
            DireccionEnvioExpanded = true;
            CuentaVinculadaFlat();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }

    }
    private bool CanExecuteSiguienteCuentaCommand()
    {
        return CuentaSeleccionada != null;
    }


    #region Cuentas

    bool cuentaEnabled;
    public bool CuentaEnabled
    {
        get => cuentaEnabled;
        set => SetProperty(ref cuentaEnabled, value);
    }

    bool _CuentasExpanded;
    /// <summary>
    /// Setting either expanded flag to true sets the other to false, so at most one section is open
    /// at a time. Setting a flag to false leaves the other untouched, which also ends the mutual
    /// setter calls after one round.
    /// </summary>
    public bool CuentasExpanded
    {
        get => _CuentasExpanded;
        set
        {
            SetProperty(ref _CuentasExpanded, value);
            if (value)
            {
                DireccionEnvioExpanded = false;
            }
        }
    }
    #endregion



    #region Direccion envio


    bool _DireccionEnvioExpanded;
    public bool DireccionEnvioExpanded
    {
        get => _DireccionEnvioExpanded;
        set
        {
            SetProperty(ref _DireccionEnvioExpanded, value);
            if (value)
            {
                CuentasExpanded = false;
            }
        }
    }

    IList<DireccionEnvio> _DireccionesEnvio;

    /// <summary>
    /// Filled by LoadOficinas. The account, address and office handlers all loop over it.
    /// </summary>
    public IList<DireccionEnvio> DireccionesEnvio
    {
        get => _DireccionesEnvio;
        set => SetProperty(ref _DireccionesEnvio, value);
    }



    DireccionEnvio _DireccionEnvioSeleccionada;
    /// <summary>
    /// Null while the office option is active. Otherwise GetRequest reads IndiceDomicilio and
    /// Direccion from it.
    /// </summary>
    public DireccionEnvio DireccionEnvioSeleccionada
    {
        get => _DireccionEnvioSeleccionada;
        set
        {
            SetProperty(ref _DireccionEnvioSeleccionada, value);
            ContratarTarjetaCommand.RaiseCanExecuteChanged();
        }
    }

    IMvxAsyncCommand<DireccionEnvio> _seleccionarDireccionEnvioCommand;
    public IMvxAsyncCommand<DireccionEnvio> SeleccionarDireccionEnvioCommand =>
        _seleccionarDireccionEnvioCommand ??= new MvxAsyncCommand<DireccionEnvio>(async (DireccionEnvio direccion) => await ExecuteSeleccionarDireccionEnvioCommand(direccion), (DireccionEnvio direccion) => CanExecuteSeleccionarDireccionEnvioCommand());
    /// <summary>
    /// Switches to a home address. It hides the office information, clears the office flag and
    /// InformacionGestora, and leaves only the passed address selected. Setting
    /// DireccionEnvioSeleccionadaStr to its Direccion is what makes ContratarTarjetaCommand
    /// available.
    /// </summary>
    async Task ExecuteSeleccionarDireccionEnvioCommand(DireccionEnvio direccion)
    {
        try
        {
            MostrarInformacionEnvioAOficina = false;
            EnvioAMiOficinaSeleccionado = false;
            InformacionGestora = string.Empty;
            foreach (DireccionEnvio item in DireccionesEnvio)
            {
                if (item.Direccion == direccion.Direccion)
                {
                    item.Seleccionada = true;
                }

                item.Seleccionada = false;
            }

            // Marks the passed item after the loop has left every item unselected.
            direccion.Seleccionada = true;
            DireccionEnvioSeleccionadaStr = direccion.Direccion;
            DireccionEnvioSeleccionada = direccion;

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    private bool CanExecuteSeleccionarDireccionEnvioCommand()
    {
        return true;
    }

    IMvxAsyncCommand _seleccionarEnviarAOficinaCommand;
    public IMvxAsyncCommand SeleccionarEnviarAOficinaCommand =>
        _seleccionarEnviarAOficinaCommand ??= new MvxAsyncCommand(async () => await ExecuteSeleccionarEnviarAOficinaCommand(), () => CanExecuteSeleccionarEnviarAOficinaCommand());
    /// <summary>
    /// Switches to branch delivery. It unselects all addresses, clears DireccionEnvioSeleccionada
    /// and sets the office flag, then fills both the address text and InformacionGestora. Both come
    /// from the localized InformacionGestora template applied to "Direccion CodigoPostal Localidad"
    /// of the branch's correspondence window; for example, "Calle Mayor 5", "12345" and "Villa"
    /// give "Calle Mayor 5 12345 Villa". A null branch or window object throws and goes to
    /// HandleTalvotixError.
    /// </summary>
    async Task ExecuteSeleccionarEnviarAOficinaCommand()
    {
        try
        {
            //Limpiamos direcciones
            foreach (DireccionEnvio item in DireccionesEnvio)
            {
                item.Seleccionada = false;
            }

            // Clearing it here does not affect GetRequest, which reads the branch instead whenever
            // the office flag is true.
            DireccionEnvioSeleccionada = null;
            EnvioAMiOficinaSeleccionado = true;


            MostrarInformacionEnvioAOficina = true;
            DireccionEnvioSeleccionadaStr = string.Format(GetLocalizedText("InformacionGestora"), $"{_oficinaBancaria.DatosVentanaCorrespondencia.Direccion} {_oficinaBancaria.DatosVentanaCorrespondencia.CodigoPostal} {_oficinaBancaria.DatosVentanaCorrespondencia.Localidad}");
            InformacionGestora = string.Format(GetLocalizedText("InformacionGestora"), $"{_oficinaBancaria.DatosVentanaCorrespondencia.Direccion} {_oficinaBancaria.DatosVentanaCorrespondencia.CodigoPostal} {_oficinaBancaria.DatosVentanaCorrespondencia.Localidad}");
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    private bool CanExecuteSeleccionarEnviarAOficinaCommand()
    {
        return true;
    }



    #endregion










    #region EnviarOficina

    bool _DireccionEnvioEnabled;
    public bool DireccionEnvioEnabled
    {
        get => _DireccionEnvioEnabled;
        set => SetProperty(ref _DireccionEnvioEnabled, value);
    }

    string _DireccionEnvioSeleccionadaStr;
    /// <summary>
    /// Holds either the chosen address or the formatted branch text. ContratarTarjetaCommand tests
    /// this value, so both selection paths must set it.
    /// </summary>
    public string DireccionEnvioSeleccionadaStr
    {
        get => _DireccionEnvioSeleccionadaStr;
        set
        {
            SetProperty(ref _DireccionEnvioSeleccionadaStr, value);
            ContratarTarjetaCommand.RaiseCanExecuteChanged();
        }
    }

    string _InformacionGestora;
    public string InformacionGestora
    {
        get => _InformacionGestora;
        set => SetProperty(ref _InformacionGestora, value);
    }

    /// <summary>
    /// Only an explicit true means office delivery. GetRequest and the summary treat null and false
    /// alike as home delivery.
    /// </summary>
    bool? _EnvioAMiOficinaSeleccionado;
    public bool? EnvioAMiOficinaSeleccionado
    {
        get => _EnvioAMiOficinaSeleccionado;
        set
        {
            SetProperty(ref _EnvioAMiOficinaSeleccionado, value);
            ContratarTarjetaCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Shows the office information block. Only the office command sets it to true, and the address
    /// command sets it back to false.
    /// </summary>
    bool _MostrarInformacionEnvioAOficina;

    public bool MostrarInformacionEnvioAOficina
    {
        get => _MostrarInformacionEnvioAOficina;
        set => SetProperty(ref _MostrarInformacionEnvioAOficina, value);
    }



    /// <summary>
    /// Builds the simulation request from the basic product data, the selected account, the user
    /// and the address choice. It overwrites the direccion field on each call.
    /// </summary>
    private SimularContratacionTarjetaRequest GetRequest()
    {
        direccion = string.Empty;
        string indicadorDomicilio;

        // RelacionCorrespondencia "D", in either case, gives "0"; any other value, such as "T",
        // gives "5". A null product data object also gives "5" here.
        string relacionCorrespondencia = _datosBasicosTarjeta?.RelacionCorrespondencia.ToUpper() != "D" ? "5" : "0";

        if (EnvioAMiOficinaSeleccionado == true)
        {
            // Office delivery uses the fixed indicator "01" and the branch's correspondence-window
            // address.
            indicadorDomicilio = "01";

            direccion = $"{_oficinaBancaria.DatosVentanaCorrespondencia.Direccion} {_oficinaBancaria.DatosVentanaCorrespondencia.CodigoPostal} {_oficinaBancaria.DatosVentanaCorrespondencia.Localidad}";

        }
        else
        {
            // Pads the address index to two digits: 3 becomes "03" and 12 stays "12". This branch
            // needs a selected address; without one it throws, and the exception reaches the
            // caller's catch.
            indicadorDomicilio = DireccionEnvioSeleccionada.IndiceDomicilio >= 10 ? DireccionEnvioSeleccionada.IndiceDomicilio.ToString() : "0" + DireccionEnvioSeleccionada.IndiceDomicilio.ToString();
            direccion = DireccionEnvioSeleccionada.Direccion;

        }

        // OficinaDestino carries the managing office only for office delivery, and the Disponente
        // fields are always sent as null.
        return new SimularContratacionTarjetaRequest()
        {
            Convenio = _datosBasicosTarjeta.Convenio,
            CuentaAsociada = cuentaSeleccionada.NumCuenta,
            Disponente = null,
            DomicilioDisponente = null,
            DomicilioTitular = new DomicilioTarjetaDto()
            {
                IndicadorDomicilio = indicadorDomicilio,
                RelacionCorrespondencia = relacionCorrespondencia
            },
            IndicadorDocumentoINE = _datosBasicosTarjeta.IndicadorContratoINE,
            IndicadorEnvio = EnvioAMiOficinaSeleccionado == true ? IndicadorEnvioDto.Oficina : IndicadorEnvioDto.Domicilio,
            NifTitular = App.Usuario.NIF,
            NombreCreador = App.Usuario.NombreCompleto,
            NombreDireccion = direccion,
            OficinaDestino = EnvioAMiOficinaSeleccionado == true ? _domicilioGestora : null,
            Producto = InputParameter?.TarjetaSeleccionada.IdProducto,
            RequiereTitular = _datosBasicosTarjeta.RequiereTitular,
            TipoTarjeta = _datosBasicosTarjeta.TipoTarjeta
        };
    }

    IMvxAsyncCommand _contratarTarjetaCommand;
    /// <summary>
    /// Available only when an account is selected and the address text is non-empty. The setters of
    /// CuentaSeleccionada, DireccionEnvioSeleccionada, DireccionEnvioSeleccionadaStr and
    /// EnvioAMiOficinaSeleccionado raise its CanExecuteChanged.
    /// </summary>
    public IMvxAsyncCommand ContratarTarjetaCommand =>
        _contratarTarjetaCommand ??= new MvxAsyncCommand(async () => await ExecuteContratarTarjetaCommand(), () => CanExecuteContratarTarjetaCommand());
    /// <summary>
    /// A rejected simulation navigates to the error page and stops there. `direccion` is set as a
    /// side effect of GetRequest.
    /// </summary>
    async Task ExecuteContratarTarjetaCommand()
    {
        try
        {
            // Cleared in finally, so it is also reset after an early return on rejection or after
            // a caught error.
            IsBusyDocumento = true;

            // GetRequest runs before the service call, so direccion is already filled when the
            // summary is built below.
            SimularContratacionTarjetaResponse contratarTarjetaResponse = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>().SimularContratacionTarjeta(GetRequest());
            if (!contratarTarjetaResponse.Rejected)
            {
                // Step 3 analytics are sent only after a non-rejected simulation, and after the
                // operation id has been stored.
                _idOperacion = contratarTarjetaResponse.IdOperacion;
                DireccionEnvioFlat();
            }
            else
            {
                await _navigationService.Navigate<ContratarTarjetaErrorViewModel>();
                return;
            }

            //Confirmación

            DatosOperacionContratacionTarjeta datosOperacion = new DatosOperacionContratacionTarjeta()
            {
                DireccionEnvio = EnvioAMiOficinaSeleccionado == true ? string.Format(GetLocalizedText("EnvioMiOficina"), direccion) : direccion,
                NifTitular = App.Usuario.NIF,
                NombreTitular = App.Usuario.NombreCompleto,
                NombreCuenta = CuentaSeleccionada.Alias,
                IbanCuenta = cuentaSeleccionada.Iban,
                NumeroCuenta = CuentaSeleccionada.NumCuenta,
                IndicadorContratoINE = _datosBasicosTarjeta.IndicadorContratoINE,
                FechaContratacion = DateTime.Now,
                TipoTarjeta = InputParameter?.TarjetaSeleccionada.TipoTarjeta,
                NombreTarjeta = InputParameter?.TarjetaSeleccionada.NombreTarjeta,
                EnvioAOficina = EnvioAMiOficinaSeleccionado == true ? true : false
            };


            // For office delivery, the summary address wraps direccion in the localized
            // EnvioMiOficina template; for home delivery it is the address text as is. The detail
            // step receives the shared analytics object, the operation id and this summary.
            ContratarTarjetaDetalleViewModelArgs param = new ContratarTarjetaDetalleViewModelArgs()
            {
                Flat = _flat,
                IdOperacion = _idOperacion,
                DatosOperacion = datosOperacion
            };

            await _navigationService.Navigate<ContratarTarjetaDetalleViewModel, ContratarTarjetaDetalleViewModelArgs>(param);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }

    private bool CanExecuteContratarTarjetaCommand()
    {
        // Checks the text rather than the address object, so the office option, which leaves
        // DireccionEnvioSeleccionada null, still passes.
        return CuentaSeleccionada != null && !string.IsNullOrEmpty(DireccionEnvioSeleccionadaStr);
    }
    #endregion













    /// <summary>
    /// Always returns null. This view model's analytics go through the TrackState calls in the
    /// tracking methods below.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }




    /// <summary>
    /// Reuses the analytics object passed in. When there is none, it creates one with ProcessOrigin
    /// "menu operativas", then sends step 1.
    /// </summary>
    private void InicializarFlat()
    {
        if (InputParameter == null || InputParameter.Flat == null)
        {
            // In this branch InputParameter?.Flat is always null, so the coalesce always produces
            // a new object.
            _flat = InputParameter?.Flat ?? new PropiedadesFlat();
            _flat.ProcessOrigin = "menu operativas";
        }
        else
        {
            _flat = InputParameter.Flat;
        }

        TipoTarjetaFlat();
    }

    private void TipoTarjetaFlat()
    {
        // Stores the card name in the shared object so that steps 2 and 3 report the same product
        // name.
        _flat.ProductName = InputParameter.TarjetaSeleccionada.NombreTarjeta;

        // Step 1 carries status "iniciado" and event 1; the later steps reuse the same product,
        // type, process name, origin and transaction id.
        TrackState(new DataLayerBuilder()
            .WithSubsections("tarjetas", "contratar tarjeta financiera", "1 inicio", "", "", "")
            .WithProductName(_flat?.ProductName)
            .WithProductType("tarjetas")
            .WithTransactionID(_flat?.TransactionId)
            .WithProcessStep("1")
            .WithProcessType("contratacion")
            .WithProcessName("contratacion tarjeta financiera")
            .WithProcessStatus("iniciado")
            .WithProcessOrigin(_flat?.ProcessOrigin)
            .WithEvent(1, _flat?.TransactionId)
            .Build());
    }

    /// <summary>
    /// Step 2 is sent when the user confirms the account, with status "en curso" and event 2.
    /// </summary>
    private void CuentaVinculadaFlat()
    {
        TrackState(new DataLayerBuilder()
            .WithSubsections("tarjetas", "contratar tarjeta financiera", "2 cuenta vinculada", "", "", "")
            .WithProductName(_flat?.ProductName)
            .WithProductType("tarjetas")
            .WithTransactionID(_flat?.TransactionId)
            .WithProcessStep("2")
            .WithProcessType("contratacion")
            .WithProcessName("contratacion tarjeta financiera")
            .WithProcessStatus("en curso")
            .WithProcessOrigin(_flat?.ProcessOrigin)
            .WithEvent(2, _flat?.TransactionId)
            .Build());
    }

    /// <summary>
    /// Step 3 is sent after a non-rejected simulation, with status "en curso" and event 3.
    /// </summary>
    private void DireccionEnvioFlat()
    {
        TrackState(new DataLayerBuilder()
            .WithSubsections("tarjetas", "contratar tarjeta financiera", "3 direccion envio", "", "", "")
            .WithProductName(_flat?.ProductName)
            .WithProductType("tarjetas")
            .WithTransactionID(_flat?.TransactionId)
            .WithProcessStep("3")
            .WithProcessType("contratacion")
            .WithProcessName("contratacion tarjeta financiera")
            .WithProcessStatus("en curso")
            .WithProcessOrigin(_flat?.ProcessOrigin)
            .WithEvent(3, _flat?.TransactionId)
            .Build());
    }


}

/// <summary>
/// Summary data for the detail step, filled in ExecuteContratarTarjetaCommand; NumeroTarjeta is not
/// set there.
/// </summary>
public class DatosOperacionContratacionTarjeta
{
    public string NombreTarjeta { get; set; }
    public string TipoTarjeta { get; set; }
    public string NumeroTarjeta { get; set; }
    public string NombreCuenta { get; set; }
    public string IbanCuenta { get; set; }
    public string NumeroCuenta { get; set; }

    public string DireccionEnvio { get; set; }

    public string NombreTitular { get; set; }
    public string NifTitular { get; set; }
    public DateTime FechaContratacion { get; set; }

    public bool IndicadorContratoINE { get; set; }

    /// <summary>
    /// True only when the office flag was explicitly true at the time the simulation succeeded.
    /// </summary>
    public bool EnvioAOficina { get; set; }



}
