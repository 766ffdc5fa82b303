/*
 * Drives an insurance screen that lists the user's policies, selects one, and shows that policy's
 * details and any available operation links. Initialize builds Seguros from two product queries
 * and then selects a starting item through SeleccionarSeguroCommand. Each selection stores
 * SeguroSeleccionadoIndex, loads the details and then builds the operation links. Life-style
 * policies (non-Cyvelin) fill the DetalleSeguroTalvotix panel, and Cyvelin policies fill the
 * DetalleSeguroCyvelin panel; each load clears the other panel. The cancellation token taken at
 * the start of each detail load lets a newer selection end an older load without changing screen
 * state.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Consultas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar.Consultas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Consultas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Globalization;
using TipoSeguroModel = TorteZa.Core.Models.TipoSeguro;


namespace TorteZa.Core.ViewModels;

/// <summary>
/// The view model backing the insurance list and the detail shown for the selected policy; Prepare
/// adds nothing beyond the base class.
/// </summary>
public class SegurosViewModel : BaseOperativesViewModel<SegurosViewModelArgs>
{
    private readonly ISegurosManager _segurosManager;
    private bool _isLoadingGeneral;
    private IEnumerable<SeguroListItemViewModel> _seguros;
    private IMvxAsyncCommand _verDetalleSeguroCommand;
    private IMvxAsyncCommand<int> _seleccionarSeguroCommand;
    /// <summary>
    /// Starts at -1 so that the first selection, usually index 0, is not skipped by the "same
    /// index" guard in ExecuteSeleccionarSeguroCommand.
    /// </summary>
    private int _seguroSeleccionadoIndex = -1;
    /// <summary>
    /// At most one of this panel and _detalleSeguroTalvotix is set after a detail load; the loaders
    /// assign one and null the other.
    /// </summary>
    private SegurosParcialDetalleCyvelinViewModel _detalleSeguroCyvelin;
    private SegurosParcialDetalleTalvotixViewModel _detalleSeguroTalvotix;
    private string _tipoSeguro = string.Empty;

    public SegurosViewModel()
    {
        // The manager is resolved once here, while the other managers are resolved from the IoC
        // container each time they are used.
        _segurosManager = Mvx.IoCProvider.Resolve<ISegurosManager>();
    }

    public override void Prepare(SegurosViewModelArgs parameter)
    {
        base.Prepare(parameter);
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        // The order matters: the list must be loaded before a starting item is selected, because
        // selection indexes into Seguros.
        await LoadData();

        async Task LoadData()
        {
            try
            {
                // IsBusy and IsLoadingGeneral are cleared in the finally block, so the loading
                // state ends even if the list load or the first selection throws.
                IsBusy = true;
                IsLoadingGeneral = true;

                Title = GetLocalizedText("Title");
                await LoadSeguros();
                await SeleccionarSeguroInicial();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
                IsLoadingGeneral = false;
            }
        }
    }

    /// <summary>
    /// Selects the item whose Numero matches InputParameter.IdSeguroSeleccionado, and falls back to
    /// index 0 when there is no parameter, the id is empty or no item matches.
    /// </summary>
    private async Task SeleccionarSeguroInicial()
    {
        if (InputParameter != null && !string.IsNullOrEmpty(InputParameter.IdSeguroSeleccionado))
        {
            var seguroInicial = Seguros.FirstOrDefault(x => x.Numero == InputParameter.IdSeguroSeleccionado);
            if (seguroInicial != null)
            {
                // FindIndex gives the item's position in the list, which is the index the
                // selection command expects. For example, if the id matches the third item, the
                // index is 2.
                var indice = Seguros.ToList().FindIndex(x => x.Numero == seguroInicial.Numero);
                await SeleccionarSeguroCommand.ExecuteAsync(indice);
            }
            else
            {
                await SeleccionarSeguroCommand.ExecuteAsync(0);
            }
        }
        else
        {
            await SeleccionarSeguroCommand.ExecuteAsync(0);
        }
    }

    /// <summary>
    /// The two product queries run one after the other. Savings and investment products are added
    /// first, then Cyvelin products, and this order sets every index used by the selection
    /// commands.
    /// </summary>
    private async Task LoadSeguros()
    {
        var posicionGlobalManager = Mvx.IoCProvider.Resolve<IPosicionGlobalManager>();

        var segurosRiesgoResponse = await posicionGlobalManager.ObtenerProductosPorTipo(new[] { "Seguros_SEGUROS_AHORRO_INVERSION" });
        var segurosCyvelinResponse = await posicionGlobalManager.ObtenerProductosPorTipo(new[] { "Seguros_SEGUROS_CYVELIN" });

        // A missing response or an empty group adds nothing, so Seguros can end up as an empty
        // list but is never null after this method.
        var seguros = new List<SeguroListItemViewModel>();

        // Seguros de riesgo
        if (segurosRiesgoResponse != null && segurosRiesgoResponse.Seguros != null && segurosRiesgoResponse.Seguros.SegurosRiesgo != null && segurosRiesgoResponse.Seguros.SegurosRiesgo.Any())
        {
            seguros.AddRange(await MappingSegurosAhorroInversion(segurosRiesgoResponse.Seguros.SegurosRiesgo));
        }

        // Seguros de Cyvelin
        if (segurosCyvelinResponse != null && segurosCyvelinResponse.Seguros != null && segurosCyvelinResponse.Seguros.SegurosCyvelin != null && segurosCyvelinResponse.Seguros.SegurosCyvelin.Any())
        {
            seguros.AddRange(MappingSegurosCyvelin(segurosCyvelinResponse.Seguros.SegurosCyvelin));
        }

        Seguros = seguros;
    }

    /// <summary>
    /// Every key is 0, and LINQ's OrderBy is stable, so the returned list keeps the input order.
    /// These items carry no Cyvelin fields (TipoSeguro keeps its default value), and the detail
    /// load treats them as life policies.
    /// </summary>
    private async Task<List<SeguroListItemViewModel>> MappingSegurosAhorroInversion(IEnumerable<PosicionGlobalCuentaPerfiladaDto> segurosAhorroInversion)
    {
        IList<KeyValuePair<int, SeguroListItemViewModel>> valuePairs = new List<KeyValuePair<int, SeguroListItemViewModel>>();

        foreach (var seguroRiesgo in segurosAhorroInversion)
        {
            valuePairs.Add(new KeyValuePair<int, SeguroListItemViewModel>(
                0,
                new SeguroListItemViewModel
                {
                    Nombre = seguroRiesgo.Alias,
                    Numero = seguroRiesgo.Numero,
                    EsSeguroCyvelin = false,
                    EsOperable = seguroRiesgo.EsOperable,
                    VerDetalleSeguroCommand = VerDetalleSeguroCommand
                }));
        }

        return valuePairs.OrderBy(x => x.Key).Select(x => x.Value).ToList();
    }

    /// <summary>
    /// Builds Cyvelin items with the policy, certificate, company and client fields that the Auto,
    /// Hogar and Salud detail requests need. As in the other mapping, the constant key keeps the
    /// input order.
    /// </summary>
    private List<SeguroListItemViewModel> MappingSegurosCyvelin(IEnumerable<PosicionGlobalSeguroPerfiladoDto> segurosCyvelin)
    {
        IList<KeyValuePair<int, SeguroListItemViewModel>> valuePairs = new List<KeyValuePair<int, SeguroListItemViewModel>>();

        foreach (var seguroCyvelin in segurosCyvelin)
        {
            // NumeroCliente comes from the logged-in user's NIF, not from the product, so every
            // Cyvelin request is made on behalf of the current user.
            valuePairs.Add(new KeyValuePair<int, SeguroListItemViewModel>(
                0,
                new SeguroListItemViewModel
                {
                    Nombre = seguroCyvelin.Alias,
                    Numero = seguroCyvelin.Numero,
                    NumeroPoliza = seguroCyvelin.NumeroPoliza,
                    TipoSeguro = GetTipoSeguro(seguroCyvelin.Ramo, seguroCyvelin.Moda),
                    Compania = seguroCyvelin.Companya,
                    NumeroCertificado = seguroCyvelin.NumeroCertificado,
                    NumeroCliente = App.Usuario.NIF,
                    EsSeguroCyvelin = true,
                    EsOperable = seguroCyvelin.EsOperable,
                    VerDetalleSeguroCommand = VerDetalleSeguroCommand
                }));
        }

        return valuePairs.OrderBy(x => x.Key).Select(x => x.Value).ToList();
    }

    /// <summary>
    /// Turns the product's Ramo into the screen's policy type, and uses moda only to split Salud
    /// into two types.
    /// </summary>
    private TipoSeguroModel GetTipoSeguro(Ramo ramo, string moda)
    {
        switch (ramo)
        {
            case Ramo.Auto:
                return TipoSeguroModel.AUTO;
            case Ramo.Hogar:
                return TipoSeguroModel.HOGAR;
            case Ramo.Decesos:
                return TipoSeguroModel.DECESOS;
            case Ramo.Salud:
                // Salud products whose moda is "61", "62" or "69" become Comunitarios, which gets
                // the dental link instead of the medical links. Any other moda stays SALUD.
                if (moda.Equals("61") || moda.Equals("62") || moda.Equals("69"))
                {
                    return TipoSeguroModel.Comunitarios;
                }
                return TipoSeguroModel.SALUD;
            default:
                // Other branches get the enum's zero value, and the Cyvelin detail switch sends
                // those to its default error branch.
                return default;
        }
    }

    #region Detalle  

    #region Cyvelin  

    /// <summary>
    /// Loads the detail for the item at SeguroSeleccionadoIndex and routes it by origin and type.
    /// Errors set NoDataStr and go to HandleTalvotixError; a cancellation is swallowed so that a
    /// superseded load changes nothing further.
    /// </summary>
    private async Task LoadDetalleSeguroSeleccionado()
    {
        try
        {
            IsBusy = true;
            // Any earlier error text is cleared first, so a successful load after a failed one
            // does not still show the old message.
            NoDataStr = string.Empty;
            var seguroSeleccionado = Seguros.ElementAt(SeguroSeleccionadoIndex);
            // TipoSeguro exposes the enum name as a string; life items show their default enum
            // value here.
            TipoSeguro = seguroSeleccionado.TipoSeguro.ToString();

            // CancelApiCalls is called before the token is read, so this load works with the token
            // that is current after the call. That token is also stored in the inherited
            // _cancellationToken field.
            ApiSettings.CancelApiCalls();
            var cancellationToken = ApiSettings.CancelTokenSource.Token;
            _cancellationToken = cancellationToken;
            cancellationToken.ThrowIfCancellationRequested();

            // Si no es de Cyvelin hacemos otras llamadas
            if (!seguroSeleccionado.EsSeguroCyvelin)
            {
                await LoadDatosSeguroRenrara(seguroSeleccionado);
            }
            // Si es de Cyvelin llamamos a los managers de Seguros correspondientes
            else if (seguroSeleccionado.EsSeguroCyvelin)
            {
                // Stays null when the type has no loader or the call fails. The check below uses
                // that null to show the error text.
                DetalleSeguroResponse responseGenerica = null;

                // Comunitarios loads through the health call, but
                // RellenarDetalleSegurosCyvelinParcial only lists insured persons for Salud. So
                // Comunitarios shows no MasDetalle, under the "DatosAdicionales" title.
                switch (seguroSeleccionado.TipoSeguro)
                {
                    case TipoSeguroModel.AUTO:
                        responseGenerica = await LoadDatosSeguroCyvelinAuto(seguroSeleccionado);
                        break;
                    case TipoSeguroModel.HOGAR:
                        responseGenerica = await LoadDatosSeguroCyvelinHogar(seguroSeleccionado);
                        break;
                    case TipoSeguroModel.SALUD:
                    case TipoSeguroModel.Comunitarios:
                        responseGenerica = await LoadDatosSeguroCyvelinSalud(seguroSeleccionado);
                        break;
                    default:
                        DetalleSeguroCyvelin = null;
                        DetalleSeguroTalvotix = null;
                        NoDataStr = GetLocalizedText("ErrorDatos");
                        break;
                }

                // A null response, meaning no reply or a Rejected one, clears both panels and
                // shows the error text.
                if (responseGenerica != null)
                {
                    RellenarDetalleSegurosCyvelinParcial(seguroSeleccionado.TipoSeguro, responseGenerica);
                }
                else
                {
                    // The token is checked before the panels are cleared, so a load that has
                    // already been superseded does not blank the panels filled by the newer
                    // selection.
                    cancellationToken.ThrowIfCancellationRequested();
                    DetalleSeguroCyvelin = null;
                    DetalleSeguroTalvotix = null;
                    NoDataStr = GetLocalizedText("ErrorDatos");
                }
            }
            else
            {
                throw new InvalidOperationException("No hay detalles del seguro");
            }

            // The token is checked again before IsBusy is reset, so a cancelled load leaves the
            // busy state to the load that replaced it.
            cancellationToken.ThrowIfCancellationRequested();
            IsBusy = false;
        }
        catch (OperationCanceledException)
        {
            // Ignorar silenciosamente
        }
        catch (Exception ex)
        {
            // The error text is set before HandleTalvotixError is awaited, so the message is in
            // place whatever that handler shows.
            IsBusy = false;
            NoDataStr = GetLocalizedText("ErrorDatos");
            await HandleTalvotixError(ex);
        }
    }

    /// <summary>
    /// Turns the flat list of life-policy entries into display rows, fills the Talvotix panel and
    /// clears the Cyvelin panel. A null response gives an empty row list rather than an error.
    /// </summary>
    private async Task LoadDatosSeguroRenrara(SeguroListItemViewModel seguroSeleccionado)
    {
        var segurosVidaManager = Mvx.IoCProvider.Resolve<ISegurosVidaManager>();

        var respuesta = await segurosVidaManager.ObtenerDetalleSeguroVida(seguroSeleccionado.Numero);

        var detalleSeguroTalvotix = new SegurosParcialDetalleTalvotixViewModel();
        detalleSeguroTalvotix.InformacionGeneral = new List<BindableKeyValueString>();

        foreach (var dato in respuesta?.DatosSeguroVida ?? Enumerable.Empty<DetalleSeguroDatos>())
        {
            // A title with an empty Value acts as a section header among the rows that follow it.
            // A title with no description is dropped.
            if (dato.Tipo == TipoDatoSeguroVida.Titulo && !string.IsNullOrEmpty(dato.Descripcion))
            {
                var datoCategoria = new BindableKeyValueString
                {
                    Key = dato.Descripcion,
                    Value = ""
                };
                detalleSeguroTalvotix.InformacionGeneral.Add(datoCategoria);
            }
            else if (dato.Tipo == TipoDatoSeguroVida.Texto && !string.IsNullOrEmpty(dato.Descripcion) && !string.IsNullOrEmpty(dato.Valor))
            {
                var datoTexto = new BindableKeyValueString
                {
                    Key = dato.Descripcion,
                    Value = dato.Valor
                };
                detalleSeguroTalvotix.InformacionGeneral.Add(datoTexto);
            }
            else if (dato.Tipo == TipoDatoSeguroVida.Fecha && !string.IsNullOrEmpty(dato.Descripcion) && !string.IsNullOrEmpty(dato.Valor))
            {
                // Dates come as "yyyyMMdd" and are shown as "dd/MM/yyyy". A value that does not
                // parse is dropped without any error.
                if (DateTime.TryParseExact(dato.Valor, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var fechaParseada))
                {
                    var datoTexto = new BindableKeyValueString
                    {
                        Key = dato.Descripcion,
                        Value = fechaParseada.ToString("dd/MM/yyyy")
                    };
                    detalleSeguroTalvotix.InformacionGeneral.Add(datoTexto);
                }
            }
            else if (dato.Tipo == TipoDatoSeguroVida.Decimal && !string.IsNullOrEmpty(dato.Descripcion) && !string.IsNullOrEmpty(dato.Valor) && decimal.TryParse(dato.Valor, out decimal valorParseado))
            {
                // Valor holds an integer count of DecimalesDato decimal places. For example,
                // "12345" with DecimalesDato 2 gives a divisor of 100, so the value is 123.45 and
                // shows as "123.45" (the N2 format uses the current culture's separators).
                decimal potencia = Convert.ToDecimal(Math.Pow(10, Convert.ToDouble(dato.DecimalesDato)));

                var datoTexto = new BindableKeyValueString
                {
                    Key = dato.Descripcion,
                    Value = $"{valorParseado / potencia:N2}"
                };
                detalleSeguroTalvotix.InformacionGeneral.Add(datoTexto);
            }
        }

        // The Talvotix panel is set before the Cyvelin panel is cleared; the Cyvelin detail path
        // does the same in the opposite direction.
        DetalleSeguroTalvotix = detalleSeguroTalvotix;

        DetalleSeguroCyvelin = null;

    }

    /// <summary>
    /// Copies the auto reply into the shared DetalleSeguroResponse shape. A null or Rejected reply
    /// returns null, which the caller shows as the error text.
    /// </summary>
    private async Task<DetalleSeguroResponse> LoadDatosSeguroCyvelinAuto(SeguroListItemViewModel seguroSeleccionado)
    {
        DetalleSeguroResponse responseGenerica = null;
        var managerCyvelinAuto = Mvx.IoCProvider.Resolve<IConsultasSegurosAutoManager>();
        var request = new GetDetalleSeguroAutomovilRequest()
        {
            Companya = seguroSeleccionado.Compania,
            NumeroCertificado = seguroSeleccionado.NumeroCertificado,
            NumeroCliente = seguroSeleccionado.NumeroCliente
        };
        var responseCyvelin = await managerCyvelinAuto.GetDetalleSeguroAutomovil(request);

        // Only the four sections used later are copied; the auto detail read later comes from
        // DatosAutomovil.
        if (responseCyvelin != null && !responseCyvelin.Rejected)
        {
            responseGenerica = new DetalleSeguroResponse()
            {
                CoberturaCapitales = responseCyvelin.CoberturaCapitales,
                DatosSeguro = responseCyvelin.DatosSeguro,
                DatosTomador = responseCyvelin.DatosTomador,
                DatosAutomovil = responseCyvelin.DatosAutomovil
            };
        }

        return responseGenerica;
    }

    /// <summary>
    /// Works like the auto loader but sends NumeroPoliza as well, and copies DatosVivienda instead
    /// of the car data.
    /// </summary>
    private async Task<DetalleSeguroResponse> LoadDatosSeguroCyvelinHogar(SeguroListItemViewModel seguroSeleccionado)
    {
        DetalleSeguroResponse responseGenerica = null;

        var managerCyvelinVida = Mvx.IoCProvider.Resolve<IConsultasSegurosHogarManager>();
        var request = new GetDetalleSeguroHogarRequest()
        {
            Companya = seguroSeleccionado.Compania,
            NumeroCertificado = seguroSeleccionado.NumeroCertificado,
            NumeroCliente = seguroSeleccionado.NumeroCliente,
            NumeroPoliza = seguroSeleccionado.NumeroPoliza
        };
        var responseCyvelin = await managerCyvelinVida.GetDetalleSeguroHogar(request);

        if (responseCyvelin != null && !responseCyvelin.Rejected)
        {
            responseGenerica = new DetalleSeguroResponse()
            {
                CoberturaCapitales = responseCyvelin.CoberturaCapitales,
                DatosSeguro = responseCyvelin.DatosSeguro,
                DatosTomador = responseCyvelin.DatosTomador,
                DatosVivienda = responseCyvelin.DatosVivienda
            };
        }

        return responseGenerica;
    }

    /// <summary>
    /// Serves both SALUD and Comunitarios items. It copies ListAsegurados, which the panel builder
    /// reads only for SALUD.
    /// </summary>
    private async Task<DetalleSeguroResponse> LoadDatosSeguroCyvelinSalud(SeguroListItemViewModel seguroSeleccionado)
    {
        DetalleSeguroResponse responseGenerica = null;

        var managerCyvelinVida = Mvx.IoCProvider.Resolve<IConsultasSegurosSaludManager>();
        var request = new GetDetalleSeguroSaludRequest()
        {
            Companya = seguroSeleccionado.Compania,
            NumeroCertificado = seguroSeleccionado.NumeroCertificado,
            NumeroCliente = seguroSeleccionado.NumeroCliente,
            NumeroPoliza = seguroSeleccionado.NumeroPoliza
        };
        var responseCyvelin = await managerCyvelinVida.GetDetalleSeguroSalud(request);

        if (responseCyvelin != null && !responseCyvelin.Rejected)
        {
            responseGenerica = new DetalleSeguroResponse()
            {
                CoberturaCapitales = responseCyvelin.CoberturaCapitales,
                DatosSeguro = responseCyvelin.DatosSeguro,
                DatosTomador = responseCyvelin.DatosTomador,
                ListAsegurados = responseCyvelin.ListAsegurados
            };
        }

        return responseGenerica;
    }

    /// <summary>
    /// Builds the Cyvelin panel from the shared response. The common policy fields come first, then
    /// a type-specific MasDetalle list and its title, then the coverage names. Finally the Cyvelin
    /// panel is set and the Talvotix panel is cleared.
    /// </summary>
    private void RellenarDetalleSegurosCyvelinParcial(TipoSeguroModel tipoSeguro, DetalleSeguroResponse resultResponseGenerica)
    {
        var detalleSeguroCyvelin = new SegurosParcialDetalleCyvelinViewModel();

        // The enum name is upper-cased for display, so SALUD stays "SALUD" and Comunitarios
        // becomes "COMUNITARIOS".
        detalleSeguroCyvelin.TipoSeguro = tipoSeguro.ToString().ToUpper();
        detalleSeguroCyvelin.NumeroPoliza = resultResponseGenerica?.DatosSeguro?.NumeroPolizaCertificado;
        detalleSeguroCyvelin.Situacion = resultResponseGenerica?.DatosSeguro?.Situacion;
        detalleSeguroCyvelin.FormaPago = resultResponseGenerica?.DatosSeguro?.FormaPago;
        // Dates are formatted only when they are present; otherwise the panel's date fields are
        // not set.
        if (resultResponseGenerica?.DatosSeguro?.UltimaRenovacion != null)
        {
            detalleSeguroCyvelin.FechaUltimaRenovacion = resultResponseGenerica?.DatosSeguro?.UltimaRenovacion.Value.ToString("dd/MM/yyyy");
        }
        if (resultResponseGenerica?.DatosSeguro?.FechaVencimiento != null)
        {
            detalleSeguroCyvelin.FechaVencimiento = resultResponseGenerica?.DatosSeguro?.FechaVencimiento.Value.ToString("dd/MM/yyyy");
        }
        detalleSeguroCyvelin.CuentaCargo = resultResponseGenerica?.DatosSeguro?.CuentaCargo;

        switch (tipoSeguro)
        {
            case TipoSeguroModel.SALUD:
                // Each insured person becomes a row named "Asegurado 1", "Asegurado 2" and so on,
                // in list order, with the name and both surnames joined by spaces.
                IList<KeyValueString> detallesSalud = new List<KeyValueString>();
                int i = 1;

                foreach (var it in resultResponseGenerica.ListAsegurados)
                {
                    var detalleSalud = new KeyValueString
                    {
                        Key = $"Asegurado {i}",
                        Value = $"{it.Nombre} {it.Apellido1} {it.Apellido2}"
                    };
                    detallesSalud.Add(detalleSalud);
                    i++;
                }
                // CrearDetalleExtendido returns null when no row is left, so a policy with no
                // insured persons gets no MasDetalle.
                detalleSeguroCyvelin.MasDetalle = CrearDetalleExtendido(detallesSalud);

                break;

            case TipoSeguroModel.AUTO:
                detalleSeguroCyvelin.MasDetalle = new List<BindableKeyValueString>
                {
                    new BindableKeyValueString { Key = "Marca", Value = resultResponseGenerica.DatosAutomovil.Marca },
                    new BindableKeyValueString { Key = "Matrícula", Value = resultResponseGenerica.DatosAutomovil.Matricula },
                    new BindableKeyValueString { Key = "Modelo", Value = resultResponseGenerica.DatosAutomovil.Modelo }
                };
                break;

            case TipoSeguroModel.HOGAR:
                // The address block is built only when at least one of its four fields is present.
                // If all four are null, MasDetalle is left unset.
                if (resultResponseGenerica.DatosVivienda.Direccion != null
                    || resultResponseGenerica.DatosVivienda.Provincia != null
                    || resultResponseGenerica.DatosVivienda.Localidad != null
                    || resultResponseGenerica.DatosVivienda.CodigoPostal != null)
                {
                    detalleSeguroCyvelin.MasDetalle = new List<BindableKeyValueString>
                    {
                        new BindableKeyValueString { Key = "Dirección", Value = resultResponseGenerica.DatosVivienda.Direccion },
                        new BindableKeyValueString { Key = "Provincia", Value = resultResponseGenerica.DatosVivienda.Provincia },
                        new BindableKeyValueString { Key = "Localidad", Value = resultResponseGenerica.DatosVivienda.Localidad },
                        new BindableKeyValueString { Key = "Código Postal", Value = resultResponseGenerica.DatosVivienda.CodigoPostal }
                    };
                }

                break;

            default:
                detalleSeguroCyvelin.MasDetalle = null;
                break;
        }

        // Hogar and any type other than AUTO and SALUD get the generic "DatosAdicionales" title.
        if (tipoSeguro == TipoSeguroModel.AUTO)
        {
            detalleSeguroCyvelin.MasDetalleTitulo = GetLocalizedText("DatosAuto");
        }
        else if (tipoSeguro == TipoSeguroModel.SALUD)
        {
            detalleSeguroCyvelin.MasDetalleTitulo = GetLocalizedText("DatosAsegurados");
        }
        else
        {
            detalleSeguroCyvelin.MasDetalleTitulo = GetLocalizedText("DatosAdicionales");
        }

        // Only the concept names are kept. A null or empty coverage list gives null rather than an
        // empty sequence.
        detalleSeguroCyvelin.Coberturas = resultResponseGenerica?.CoberturaCapitales != null && resultResponseGenerica?.CoberturaCapitales.Any() == true
            ? resultResponseGenerica?.CoberturaCapitales.Select(c => c.Concepto)
            : null;

        DetalleSeguroCyvelin = detalleSeguroCyvelin;
        DetalleSeguroTalvotix = null;

    }

    private IEnumerable<BindableKeyValueString> CrearDetalleExtendido(IEnumerable<KeyValueString> detalles)
    {
        // Keeps rows whose key and value are both non-empty. The result is a lazy query, so it is
        // enumerated again by Any and again by whoever binds it.
        var result = detalles?.Where(x => !string.IsNullOrEmpty(x.Key) && !string.IsNullOrEmpty(x.Value)).Select(x => new BindableKeyValueString { Key = x.Key, Value = x.Value });
        if (result == null || !result.Any())
        {
            return null;
        }
        else
        {
            return result;
        }
    }

    #endregion

    #region Obtener operaciones  

    /// <summary>
    /// Rebuilds Operations for the selected item from its type and the client's operation rules.
    /// Non-operable items and items whose rule is not allowed end with Operations null.
    /// </summary>
    private async Task LoadOperacionesSeguroSeleccionado()
    {
        // Operations is cleared first, so the links from the previous selection never stay on
        // screen when the new item gets none.
        Operations = null;

        var operativasManager = Mvx.IoCProvider.Resolve<IOperativasManager>();

        // Mostramos operativa solo si el seguro es operable
        if (SeguroSeleccionadoIndex >= 0 && SeguroSeleccionadoIndex < Seguros.Count())
        {
            // EsOperable must be true. An item without that flag gets no links, whatever its type.
            if (Seguros.ElementAt(SeguroSeleccionadoIndex)?.EsOperable == true)
            {
                if (Seguros.ElementAt(SeguroSeleccionadoIndex)?.TipoSeguro == TipoSeguroModel.SALUD)
                {
                    // For SALUD the list is assigned even when neither rule is allowed, so
                    // Operations becomes an empty list rather than null. The first number of each
                    // Enlace gives the links' order: 0 for medical directory, 1 for emergencies.
                    List<Enlace> enlaces = new List<Enlace>();

                    if (operativasManager.ReglaPermitada(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente.TipoOperativa.CuadroMedico))
                    {
                        enlaces.Add(new Enlace(0, "Cuadro médico", string.Empty, "laf_icon_cuadro_medico",
                            new Accion(TipoAccion.InternalPage, "CuadroMedico", "app:CuadroMedicoWelcome", null)));
                    }
                    if (operativasManager.ReglaPermitada(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente.TipoOperativa.UrgenciasMedicas))
                    {
                        enlaces.Add(new Enlace(1, "Urgencias médicas", string.Empty, "laf_icon_urgencias_medicas",
                            new Accion(TipoAccion.InternalPage, "UrgenciasMedicas", "app:UrgenciasMedicas", null)));
                    }

                    Operations = enlaces;
                }
                else if (Seguros.ElementAt(SeguroSeleccionadoIndex)?.TipoSeguro == TipoSeguroModel.Comunitarios)
                {
                    // Comunitarios and AUTO each have a single link, and Operations is set only
                    // when its rule is allowed.
                    if (operativasManager.ReglaPermitada(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente.TipoOperativa.CuadroDental))
                    {
                        List<Enlace> enlaces = new List<Enlace>();

                        enlaces.Add(new Enlace(0, "Asistencia dental", string.Empty, "icon_asistencia_dental",
                            new Accion(TipoAccion.InternalPage, "CuadroDental", "app:CuadroDentalWelcome", null)));

                        Operations = enlaces;
                    }
                }
                else if (Seguros.ElementAt(SeguroSeleccionadoIndex)?.TipoSeguro == TipoSeguroModel.AUTO)
                {
                    if (operativasManager.ReglaPermitada(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente.TipoOperativa.CuadroTalleres))
                    {
                        List<Enlace> enlaces = new List<Enlace>();

                        enlaces.Add(new Enlace(0, "Talleres", string.Empty, "ic_talleres",
                            new Accion(TipoAccion.InternalPage, "CuadroTalleres", "app:CuadroTalleresWelcome", null)));

                        Operations = enlaces;
                    }
                }
            }
        }
    }

    #endregion

    #endregion  

    #region Propiedades  

    public bool IsLoadingGeneral
    {
        get => _isLoadingGeneral;
        set => SetProperty(ref _isLoadingGeneral, value);
    }

    public IEnumerable<SeguroListItemViewModel> Seguros
    {
        get => _seguros;
        set => SetProperty(ref _seguros, value);
    }

    /// <summary>
    /// Only the selection command sets this index. Each change re-evaluates whether the detail
    /// command can run, because that command needs an index of at least 0.
    /// </summary>
    public int SeguroSeleccionadoIndex
    {
        get => _seguroSeleccionadoIndex;
        private set
        {
            // SetProperty is called first, so the CanExecute check raised next sees the new index.
            SetProperty(ref _seguroSeleccionadoIndex, value);
            (VerDetalleSeguroCommand as IMvxCommand)?.RaiseCanExecuteChanged();
        }
    }

    public string TipoSeguro
    {
        get => _tipoSeguro;
        set => SetProperty(ref _tipoSeguro, value);
    }

    #endregion

    #region Comandos  
    /// <summary>  
    /// Esta propiedad es la que se enganchan a las vistas para abrir el detalle del seguro  
    /// </summary>  
    public IMvxAsyncCommand VerDetalleSeguroCommand =>
        _verDetalleSeguroCommand ?? (_verDetalleSeguroCommand = new MvxAsyncCommand(
            async () =>
            {
                // Every list item is given this same command instance, so it always acts on the
                // item at SeguroSeleccionadoIndex, not on the item it is bound to.
                await ExecuteVerDetalleSeguroCommand();
            },
            () =>
            {
                return CanExecuteVerDetalleSeguroCommand();
            }));

    private async Task ExecuteVerDetalleSeguroCommand()
    {
        try
        {
            // Items of type Constante do not navigate. All other types open SeguroDetailViewModel
            // with the selected item.
            if (Seguros.ElementAt(SeguroSeleccionadoIndex).TipoSeguro != TipoSeguroModel.Constante)
            {
                var seguroDetailViewModelArgs = new SeguroDetailViewModelArgs() { SeguroSeleccionado = Seguros.ElementAt(SeguroSeleccionadoIndex) };

                await _navigationService.Navigate<SeguroDetailViewModel, SeguroDetailViewModelArgs>(seguroDetailViewModelArgs);
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    /// <summary>  
    /// Validacion de cuando se puede mostrar el detalle de un seguro  
    /// </summary>  
    private bool CanExecuteVerDetalleSeguroCommand()
    {
        return SeguroSeleccionadoIndex >= 0;
    }
    /// <summary>  
    /// Es la propiedad que se enganchan los authitems ListView  
    /// </summary>  
    public IMvxAsyncCommand<int> SeleccionarSeguroCommand =>
        _seleccionarSeguroCommand ?? (_seleccionarSeguroCommand = new MvxAsyncCommand<int>(
            async (int indice) =>
            {
                // The third constructor argument allows concurrent executions, so a new tap can
                // start while an earlier detail load is still running. The cancellation token in
                // the detail load then ends the older load.
                await ExecuteSeleccionarSeguroCommand(indice);
            },
            (int indice) =>
            {
                return CanExecuteSeleccionarSeguroCommand(indice);
            },
            true));

    private async Task ExecuteSeleccionarSeguroCommand(int indice)
    {
        try
        {
            // Re-selecting the current index does nothing, so a repeated tap does not reload the
            // detail or cancel the load already running.
            if (SeguroSeleccionadoIndex == indice)
            { return; }

            // The index is stored before loading, because both loaders read the selected item
            // through SeguroSeleccionadoIndex. Links are built only after the detail load returns.
            SeguroSeleccionadoIndex = indice;
            await LoadDetalleSeguroSeleccionado();
            await LoadOperacionesSeguroSeleccionado();
        }
        catch (OperationCanceledException) { }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    /// <summary>  
    /// Validacion de cuando se puede seleccionar la tarjeta del seguro  
    /// </summary>  
    private bool CanExecuteSeleccionarSeguroCommand(int indice)
    {
        // Allows only indexes inside the current list. With an empty or null list no selection is
        // possible, including the fallback to index 0.
        return indice >= 0 && Seguros != null && indice < Seguros.Count();
    }

    #endregion

    #region Detalle Seguro

    #region Seguros Cyvelin parciales

    /// <summary>
    /// Bound by the view for Cyvelin policies; it is null whenever the selected item is a life
    /// policy or its detail could not be loaded.
    /// </summary>
    public SegurosParcialDetalleCyvelinViewModel DetalleSeguroCyvelin
    {
        get => _detalleSeguroCyvelin;
        set => SetProperty(ref _detalleSeguroCyvelin, value);
    }

    /// <summary>
    /// Bound by the view for life policies (non-Cyvelin); it is null whenever a Cyvelin policy is
    /// shown or a Cyvelin load fails.
    /// </summary>
    public SegurosParcialDetalleTalvotixViewModel DetalleSeguroTalvotix
    {
        get => _detalleSeguroTalvotix;
        set => SetProperty(ref _detalleSeguroTalvotix, value);
    }
    #endregion

    #endregion
}
