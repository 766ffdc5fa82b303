/*
 * Loads and exposes the detail of one fund account for a bound screen. Initialize takes the
 * account and fund list from the navigation args, then fetches account details, totals and chart
 * data in that order through IFondosManager. Each result fills bindable properties through
 * SetProperty. NumCuenta and CuentaFondo must be set before the totals and chart loaders run,
 * because both read them. Any exception in the sequence goes to HandleTalvotixError, and IsBusy is
 * cleared at the end either way. Two commands let the user open alias editing for the account or
 * hide the composition information panel.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Navigation payload: the account whose detail is shown and the funds whose ISIN codes are sent
/// with the chart request.
/// </summary>
public class CuentaFondoDetailViewModelArgs
{
    public CuentaFondoItemViewModel CuentaFondo { get; set; }
    public List<FondoItemViewModel> Fondos { get; set; }
}

public class CuentaFondoDetailViewModel : BaseViewModel<CuentaFondoDetailViewModelArgs>
{
    /// <summary>
    /// Copied from the args in Initialize; InicializarDatosGraficos sends its CodigoISIN values, or
    /// null when this list is null.
    /// </summary>
    public List<FondoItemViewModel> Fondos { get; set; }

    #region Constructor

    public CuentaFondoDetailViewModel()
    {
    }



    #endregion

    #region Override
    /// <summary>
    /// Runs the base initialization, then assigns the input data, then awaits the detail, totals
    /// and chart requests one after another. A failure at any point skips the remaining steps.
    /// Properties already set keep their values, and the others stay unset.
    /// </summary>
    public async override Task Initialize()
    {
        await base.Initialize();
        try
        {
            Title = GetLocalizedText("Title");
            IsBusy = true;
            Fondos = InputParameter.Fondos;
            // True only for the ParticularSoloConsulta login type; every other login type gives
            // false.
            SoloConsultas = App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.ParticularSoloConsulta;
            CuentaFondo = InputParameter?.CuentaFondo;

            var fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();

            // If CuentaFondo is null, reading Numero throws here; the catch block handles it, so
            // nothing further is loaded.
            GetDetalleCuentaFondoResponse detalleCuenta = await fondosManager.ObtenerDetalleCuentaFondo(CuentaFondo.Numero);



            // Must be assigned before InicializarDatosGraficos, which passes NumCuenta as the
            // account in the chart request.
            NumCuenta = CuentaFondo.Numero;

            // When the detail response is null, the holder, representative, date, conditions,
            // linked account and correspondence properties keep their previous values.
            if (detalleCuenta is not null)
            {
                // Titular
                if (detalleCuenta.Titulares is not null && detalleCuenta.Titulares.Any())
                {
                    // Joins the holders with line breaks and leaves no break after the last one,
                    // so A, B, C becomes three lines.
                    var titulares = string.Empty;

                    foreach (var titular in detalleCuenta.Titulares)
                    {
                        // The position comes from IndexOf, which returns the first match. With
                        // duplicates such as A, B, A, the final A is found at position 0 and also
                        // gets a break, which gives a trailing newline.
                        if (detalleCuenta.Titulares.ToList().IndexOf(titular) + 1 == detalleCuenta.Titulares.Count())
                        {
                            titulares += titular;
                        }
                        else
                        {
                            titulares += titular + Environment.NewLine;
                        }
                    }
                    // Only assigned when at least one holder exists; otherwise Titular keeps its
                    // previous value.
                    this.Titular = titulares;
                }

                // Representantes
                if (detalleCuenta.Representantes is not null && detalleCuenta.Representantes.Any())
                {
                    // Same newline join as the holders, with the same IndexOf behaviour for
                    // repeated values.
                    var representantes = string.Empty;

                    foreach (var representante in detalleCuenta.Representantes)
                    {
                        if (detalleCuenta.Representantes.ToList().IndexOf(representante) + 1 == detalleCuenta.Representantes.Count())
                        {
                            representantes += representante;
                        }
                        else
                        {
                            representantes += representante + Environment.NewLine;
                        }
                    }
                    this.Representante = representantes;
                }

                // The slashes in the format string are replaced by the current culture's date
                // separator. The month is the culture's abbreviated name, and Replace removes
                // every period from the result, for example one that ends an abbreviated month
                // name.
                this.FechaApertura = detalleCuenta.FechaApertura.ToString("dd/MMM/yyyy").Replace(".", "");
                this.Condiciones = detalleCuenta.Condiciones;
                this.CuentaCargos = detalleCuenta.CuentaCargosAsociada;
                this.CuentaAbonos = detalleCuenta.CuentaAbonosAsociada;
                // Datos Correspondencia
                if (detalleCuenta.DatosCorrespondencia is not null && detalleCuenta.DatosCorrespondencia.Any())
                {
                    // Same newline join as the holders, applied to the correspondence lines.
                    var envioCorreo = string.Empty;

                    foreach (var datoCorrespondencia in detalleCuenta.DatosCorrespondencia)
                    {
                        if (detalleCuenta.DatosCorrespondencia.ToList().IndexOf(datoCorrespondencia) + 1 == detalleCuenta.DatosCorrespondencia.Count())
                        {
                            envioCorreo += datoCorrespondencia;
                        }
                        else
                        {
                            envioCorreo += datoCorrespondencia + Environment.NewLine;
                        }
                    }
                    this.EnvioCorreo = envioCorreo;
                } 
            }

            // Totals are loaded before chart data; an exception in the totals request prevents the
            // chart request.
            await InicializarSumatorios();
            await InicializarDatosGraficos();


        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, true);
        }
        finally
        {
            // Runs after success or after the error handler, so the busy indicator never stays on.
            IsBusy = false;
        }
    }

    #endregion

    #region Propiedades Datos

    private bool _SoloConsultas;
    public bool SoloConsultas
    {
        get { return _SoloConsultas; }

        set
        {
            SetProperty(ref _SoloConsultas, value);
        }
    }

    /// <summary>
    /// Filled by InicializarDatosGraficos, ordered by descending percentage.
    /// </summary>
    private IList<PaisesFondosViewModel> _BanderasPaisesFondos;
    public IList<PaisesFondosViewModel> BanderasPaisesFondos
    {
        get { return _BanderasPaisesFondos; }

        set
        {
            SetProperty(ref _BanderasPaisesFondos, value);
        }
    }

    /// <summary>
    /// Reset to false at the start of each chart load; it becomes true only when country data
    /// arrives.
    /// </summary>
    private bool _BanderasPaisesFondosVisible;
    public bool BanderasPaisesFondosVisible
    {
        get { return _BanderasPaisesFondosVisible; }

        set
        {
            SetProperty(ref _BanderasPaisesFondosVisible, value);
        }
    }
    /// <summary>
    /// Set only in Initialize from the args; it also supplies the data for alias editing.
    /// </summary>
    public CuentaFondoItemViewModel CuentaFondo { get; private set; }

    #endregion

    #region Número de cuenta

    private string _numCuenta;
    public string NumCuenta
    {
        get => _numCuenta;
        set => SetProperty(ref _numCuenta, value);
    }

    #endregion

    #region Editar Alias

    private IMvxAsyncCommand _editarAliasCommand;
    /// <summary>
    /// The command is created on first access and cached, so the binding always receives the same
    /// instance.
    /// </summary>
    public IMvxAsyncCommand EditarAliasCommand => _editarAliasCommand ?? (_editarAliasCommand = new MvxAsyncCommand(async () =>
    {
        await ExecuteEditarAliasCommand();
    }));

    /// <summary>
    /// Builds the product to edit from the current account and navigates to the alias editor. The
    /// returned BoolViewModelResult is not used here.
    /// </summary>
    private async Task ExecuteEditarAliasCommand()
    {
        try
        {
            // A null Orden becomes 0. NavigateToHomeResumen is always true for this screen.
            EditarAliasProductoViewModelArgs productoModificar = new EditarAliasProductoViewModelArgs
            {
                Producto = new ProductoSimple
                {
                    Alias = this.CuentaFondo.Alias,
                    NumeroSinOfuscar = this.CuentaFondo.Numero,
                    Orden = this.CuentaFondo.Orden ?? 0,
                    ProductoTipo = this.CuentaFondo.ClaseCuenta
                },
                NavigateToHomeResumen = true
            };

            // Navegacion a la página de edición del producto.
            await _navigationService.Navigate<EditarAliasProductoViewModel, EditarAliasProductoViewModelArgs, BoolViewModelResult>(productoModificar);
            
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

    #endregion

    #region Datos

    #region Saldo total

    private AmountViewModel _saldoTotal;
    public AmountViewModel SaldoTotal
    {
        get { return _saldoTotal; }

        set
        {
            SetProperty(ref _saldoTotal, value);
        }
    }

    #endregion Saldo total

    #region Saldo patrimonial

    private AmountViewModel _saldoPatrimonial;
    public AmountViewModel SaldoPatrimonial
    {
        get { return _saldoPatrimonial; }

        set
        {
            SetProperty(ref _saldoPatrimonial, value);
        }
    }

    #endregion

    #region Movimientos pendientes

    private AmountViewModel _movimientosPendientes;
    public AmountViewModel MovimientosPendientes
    {
        get { return _movimientosPendientes; }

        set
        {
            SetProperty(ref _movimientosPendientes, value);
        }
    }

    #endregion

    #region RentabilidadTae

    /// <summary>
    /// The setter also raises a change for RentabilidadTaeStr, because that string is computed from
    /// this value and has no setter of its own.
    /// </summary>
    private decimal? _rentabilidadTae;
    public decimal? RentabilidadTae
    {
        get { return _rentabilidadTae; }

        set
        {
            SetProperty(ref _rentabilidadTae, value);
            RaisePropertyChanged(nameof(RentabilidadTaeStr));
        }
    }

    /// <summary>
    /// Returns an empty string when there is no return value. Otherwise it fills the localized
    /// "Porcentaje" pattern with the decimal as the first format argument.
    /// </summary>
    public string RentabilidadTaeStr
    {
        get
        {
            if (RentabilidadTae is null)
            {
                return string.Empty;
            }

            return string.Format(GetLocalizedText("Porcentaje"), RentabilidadTae);
        }
    }

    #endregion

    #endregion Datos

    #region Ocultar Información Composición

    /// <summary>
    /// Set to true each time composition data is loaded, and set to false by
    /// OcultarInformacionComposicionCommand.
    /// </summary>
    private bool _mostrarInformacionComposicion;
    public bool MostrarInformacionComposicion
    {
        get { return _mostrarInformacionComposicion; }

        set
        {
            SetProperty(ref _mostrarInformacionComposicion, value);
        }
    }

    private IMvxAsyncCommand _ocultarInformacionComposicionCommand;
    public IMvxAsyncCommand OcultarInformacionComposicionCommand => _ocultarInformacionComposicionCommand ?? (_ocultarInformacionComposicionCommand = new MvxAsyncCommand(async () =>
    {
        await ExecuteOcultarInformacionComposicionCommand();
    }));

    /// <summary>
    /// Only clears the flag; the panel shows again only when a later chart load finds composition
    /// data.
    /// </summary>
    private async Task ExecuteOcultarInformacionComposicionCommand()
    {
        try
        {
            this.MostrarInformacionComposicion = false;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    #endregion

    #region Principales Sectores

    private IEnumerable<SectorFondoViewModel> _principalesSectores;
    public IEnumerable<SectorFondoViewModel> PrincipalesSectores
    {
        get { return _principalesSectores; }

        set
        {
            SetProperty(ref _principalesSectores, value);
        }
    }

    private bool _PrincipalesSectoresVisible;
    public bool PrincipalesSectoresVisible
    {
        get { return _PrincipalesSectoresVisible; }

        set
        {
            SetProperty(ref _PrincipalesSectoresVisible, value);
        }
    }

    #endregion

    #region Composición

    private IEnumerable<ProporcionTipoFondoCuentaFondoViewModel> _composicion;
    public IEnumerable<ProporcionTipoFondoCuentaFondoViewModel> Composicion
    {
        get { return _composicion; }

        set
        {
            SetProperty(ref _composicion, value);
        }
    }

    private bool _ComposicionVisible;
    public bool ComposicionVisible
    {
        get { return _ComposicionVisible; }

        set
        {
            SetProperty(ref _ComposicionVisible, value);
        }
    }
    #endregion



    #region Datos sobre la cuenta del Fondo

    #region Titular (COBAE4253)

    private string _titular;
    public string Titular
    {
        get => _titular;
        set => SetProperty(ref _titular, value);
    }

    #endregion

    #region Representante (COBAE4253)

    private string _representante;
    public string Representante
    {
        get => _representante;
        set => SetProperty(ref _representante, value);
    }

    #endregion

    #region FechaApertura

    private string _fechaApertura;
    public string FechaApertura
    {
        get => _fechaApertura;
        set => SetProperty(ref _fechaApertura, value);
    }

    #endregion

    #region Condiciones

    private string _condiciones;
    public string Condiciones
    {
        get => _condiciones;
        set => SetProperty(ref _condiciones, value);
    }

    #endregion

    #region CuentaCargos

    private string _cuentaCargos;
    public string CuentaCargos
    {
        get => _cuentaCargos;
        set => SetProperty(ref _cuentaCargos, value);
    }

    #endregion

    #region CuentaAbonos

    private string _cuentaAbonos;
    public string CuentaAbonos
    {
        get => _cuentaAbonos;
        set => SetProperty(ref _cuentaAbonos, value);
    }

    #endregion

    #region EnvioCorreo

    private string _envioCorreo;
    public string EnvioCorreo
    {
        get => _envioCorreo;
        set => SetProperty(ref _envioCorreo, value);
    }

    #endregion

    #region TotalReembolsos (COBAE4253)

    private string _totalReembolsos;
    public string TotalReembolsos
    {
        get => _totalReembolsos;
        set => SetProperty(ref _totalReembolsos, value);
    }

    #endregion

    #region TotalParticipaciones (COBAE4253)

    private string _totalParticipaciones;
    public string TotalParticipaciones
    {
        get => _totalParticipaciones;
        set => SetProperty(ref _totalParticipaciones, value);
    }

    #endregion

    #endregion Datos sobre la cuenta del Fondo

    #region Listado de Rentabilidades Fondos

    private List<RentabilidadFondo> _listadoRentabilidadesFondos;
    public List<RentabilidadFondo> ListadoRentabilidadesFondos
    {
        get => _listadoRentabilidadesFondos;
        set => SetProperty(ref _listadoRentabilidadesFondos, value);
    }

    #endregion

    #region Rentabilidad TAE

    /// <summary>
    /// Differs from RentabilidadTaeStr only in letter case. It appends today's date to a localized
    /// label, using the ToddMMMyyyyFormat extension. The date is re-evaluated on every read.
    /// </summary>
    public string RentabilidadTAEStr => GetLocalizedText("RentabilidadTAE") + DateTime.Now.ToddMMMyyyyFormat();

    #endregion

    #region Inicialización

    /// <summary>
    /// Fetches the account totals by account number. A null response leaves all four values
    /// unchanged.
    /// </summary>
    private async Task InicializarSumatorios()
    {
        var fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();

        var sumatoriosCuentaFondo = await fondosManager.ObtenerSumatoriosCuentaFondo(this.CuentaFondo.Numero);

        if (sumatoriosCuentaFondo is null)
        {
            return;
        }

        // The amounts are converted to double for AmountViewModel, and each one carries the
        // currency symbol from the response.
        this.SaldoTotal = new AmountViewModel(Convert.ToDouble(sumatoriosCuentaFondo.Saldo), sumatoriosCuentaFondo.SimboloMoneda);
        this.SaldoPatrimonial = new AmountViewModel(Convert.ToDouble(sumatoriosCuentaFondo.SaldoPatrimonial), sumatoriosCuentaFondo.SimboloMoneda);
        this.MovimientosPendientes = new AmountViewModel(Convert.ToDouble(sumatoriosCuentaFondo.MovimientosPendientes), sumatoriosCuentaFondo.SimboloMoneda);
        // Assigned through the property so that RentabilidadTaeStr is refreshed too.
        this.RentabilidadTae = sumatoriosCuentaFondo.RentabilidadCartera;
    }

    /// <summary>
    /// Hides all three chart sections first, so a section stays hidden when the response is null or
    /// that part of it is empty.
    /// </summary>
    private async Task InicializarDatosGraficos()
    {
        this.PrincipalesSectoresVisible = false;
        this.ComposicionVisible = false;
        this.BanderasPaisesFondosVisible = false;

        var fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
        // Sends the account number and the ISIN list. If Fondos is null, the ?. chain passes null
        // instead of an empty list.
        var datosCalculadosInformacionGrafica = await fondosManager.ObtenerDatosGraficosCuentaFondos(this.NumCuenta, this.Fondos?.Select(fondo => fondo.CodigoISIN)?.ToList());

        if (datosCalculadosInformacionGrafica is null)
        {
            return;
        }

        var principalesSectores = datosCalculadosInformacionGrafica.Sectores;
        if (principalesSectores is not null && principalesSectores.Any())
        {
            // A null sector percentage becomes 0 before sorting, so percentages 10, null and 35
            // are listed as 35, 10 and 0.
            this.PrincipalesSectores = principalesSectores.Select(datos =>
                new SectorFondoViewModel
                {
                    NombreIcono = datos.NombreArchivo,
                    Nombre = datos.Nombre,
                    Porcentaje = datos.Porcentaje.GetValueOrDefault()
                }).OrderByDescending(datos => datos.Porcentaje).ToList();

            // Always true at this point, since the source had at least one item and every item is
            // projected.
            this.PrincipalesSectoresVisible = PrincipalesSectores is not null && PrincipalesSectores.Any();
        }

        var composicion = datosCalculadosInformacionGrafica.FondosTalvotixYTerceros;
        if (composicion is not null && composicion.Any())
        {
            this.Composicion = composicion.Select(datos =>
                new ProporcionTipoFondoCuentaFondoViewModel
                {
                    Nombre = datos.Nombre,
                    Porcentaje = datos.Porcentaje
                }).OrderByDescending(datos => datos.Porcentaje).ToList();

            // Reopens the information panel even if the user had hidden it earlier.
            this.MostrarInformacionComposicion = true;
            this.ComposicionVisible = Composicion is not null && Composicion.Any();
        }


        var paises = datosCalculadosInformacionGrafica.Paises;

        if (paises is not null && paises.Any())
        {
            // A null or empty ISO code, or the literal text "null" in any case, gives
            // "icon_banderas_default". Otherwise the code is lowercased and appended to the
            // prefix, so "PT" gives "icon_banderas_pt". A null percentage becomes 0 before the
            // descending sort.
            var banderasPaisesFondos = paises.Select(datos =>
                new PaisesFondosViewModel
                {
                    IconoBandera = string.IsNullOrEmpty(datos.CodigoISO) || datos.CodigoISO.ToLower() == "null" ? "icon_banderas_default" : "icon_banderas_" + datos.CodigoISO.ToLower(),
                    CodigoIso = datos.CodigoISO,
                    NombrePais = datos.Nombre,
                    Porcentaje = datos.Porcentaje ?? 0,
                }).OrderByDescending(datos => datos.Porcentaje).ToList();

            // The visibility flag is raised before the list is assigned, so a view reacting to
            // visibility may briefly see the previous list.
            this.BanderasPaisesFondosVisible = banderasPaisesFondos is not null && banderasPaisesFondos.Any();
            this.BanderasPaisesFondos = banderasPaisesFondos;
        }
    }

    #endregion
}
