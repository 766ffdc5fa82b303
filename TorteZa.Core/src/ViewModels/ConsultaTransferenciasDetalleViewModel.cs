/*
 * Shows the detail of one account movement, which is either a traspaso or a transfer, and offers
 * to repeat it or, for transfers, to cancel it. Initialize first makes sure an analytics context
 * exists, then LoadData asks the matching manager for the detail and stores it in one of two
 * response fields. The matching Rellenar method maps that response into bindable properties, sets
 * the repeat and cancel flags, and builds the parameters that pre-fill the repeat form. The two
 * commands can run only while their flags are true. Repeating first records two analytics steps in
 * a fixed order and then opens the traspaso or transfer form.
 */
namespace TorteZa.Core.ViewModels;

using MvvmCross.Commands;
using System.Threading.Tasks;
using System.Collections.Generic;
using System;
using System.Linq;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.Models;
using TorteZa.Core.JaltatixManagers;
using MvvmCross.ViewModels;
using TorteZa.Core.Services.AdobeAnalyticsService;

/// <summary>
/// Every bindable property has a private or public setter that goes through SetProperty, so each
/// value assigned during mapping notifies the view.
/// </summary>
public class ConsultaTransferenciasDetalleViewModel : BaseViewModel<ConsultaTransferenciasDetalleViewModelArgs>
{
    /// <summary>
    /// Set by LoadData only when the movement is not a traspaso; RellenarDatos and the cancel
    /// command read it, and it stays null for traspasos.
    /// </summary>
    private Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias.GetDetalleMovimientoTransferenciaResponse responseDetalle;
    /// <summary>
    /// Set by LoadData only for traspasos; when it is not null, Initialize maps it instead of
    /// responseDetalle.
    /// </summary>
    private Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Traspasos.GetDetalleMovimientoTraspasoResponse responseDetalleTraspaso;

    private string _fecha;
    /// <summary>
    /// Starts as an empty string rather than null, so ReferenciaStr has a value to format before
    /// any data arrives.
    /// </summary>
    private string _referencia = string.Empty;
    private string _estado;
    private string _ordenante;
    private string _cuentaCargo;
    private AmountViewModel _importe;
    private AmountViewModel _importeTransferir;
    private string _concepto;
    private AmountViewModel _comisionARepercutir;
    private string _detallePago;
    private string _fechaValor;
    private IEnumerable<KeyValuePair<string, string>> _gastos;
    private string _gastosStr;

    private string _calculadoraDeCambio;
    private AmountViewModel _importeEuros;
    private AmountViewModel _comisionCambioMinimo;
    private string _nombreEntidad;
    private string _nombreEntidadInternacional;
    private string _cuentaAbono;
    private string _paisBeneficiario;
    private string _poblacion;
    private string _domicilio;
    private string _cuentaBeneficiario;
    private string _edicionComprobanteOrdenante;
    private string _oficinaEntidad;
    private string _beneficiario;

    private IEnumerable<KeyValuePair<string, string>> _detalleLiquidacion;
    private string _tipoTarifa;

    /// <summary>
    /// Both flags start false, and the traspaso mapping never sets the cancel flag, so cancelling
    /// stays disabled for traspasos.
    /// </summary>
    private bool _repetirTransferenciaVisible;
    private bool _AnularTransferenciaVisible;
    /// <summary>
    /// Built at the end of whichever mapping method runs and passed on unchanged when the repeat
    /// form opens.
    /// </summary>
    private AutoCompletarTransferenciaParameters _camposAutorellenadoRepetirTransferencia;

    private IMvxAsyncCommand _repetirTransferenciaCommand;
    private IMvxAsyncCommand _AnularTransferenciaCommand;

    public ConsultaTransferenciasDetalleViewModel() : base() { }

    public override void Prepare(ConsultaTransferenciasDetalleViewModelArgs parameter)
    {
        base.Prepare(parameter);
    }

    public async override Task Initialize()
    {
        await base.Initialize();        
                
        // IsBusy stays true for the whole load. Any exception from loading or mapping goes to
        // HandleTalvotixError, for example an operation number that is not a valid Guid. The
        // finally block clears IsBusy on success and on error alike. Before loading, Flat is
        // replaced by a default with ProcessOrigin "menu operativas" when the caller passed none,
        // because the analytics methods later write into it.
        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");

            //INI Adobe Analytics
            InputParameter.Flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "menu operativas" };
            //FIN Adobe Analytics

            await LoadData();
            //Si viene response de Traspaso tarta una logica y si viene de transferencia tarta una logica aparte
            if (responseDetalleTraspaso != null)
            {
                // The traspaso response is checked first. LoadData sets only one of the two
                // responses, so at most one branch runs, and neither runs if the manager returned
                // null.
                RellenarDatosTraspaso();
            }
            else if (responseDetalle != null)
            {
                RellenarDatos();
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

    /// <summary>
    /// Resolves both managers from the IoC container on every call, although only one of them is
    /// used.
    /// </summary>
    private async Task LoadData()
    {
        var iTransferenciasManager = MvvmCross.Mvx.IoCProvider.Resolve<ITransferenciasManager>();
        var iTraspasosManager = MvvmCross.Mvx.IoCProvider.Resolve<ITraspasosManager>();
        // The movement type is upper-cased before it is compared with the enum name, so "traspaso"
        // and "Traspaso" both match TRASPASO. A traspaso passes the operation number parsed as a
        // Guid, which throws FormatException for any other text. A transfer passes the raw string.
        if (InputParameter.Movimiento.TipoTransferencia.ToUpper() == TipoTransferencia.TRASPASO.ToString())
        {
            //Aqui ira si es un traspaso
            responseDetalleTraspaso = await iTraspasosManager.GetDetalleMovimientoTraspaso(new Guid(InputParameter.Movimiento.NumeroOperacion));
        }
        else
        {
            //Si es un Trasnferencia
            responseDetalle = await iTransferenciasManager.GetDetalleMovimientoTransferencia(InputParameter.Movimiento.NumeroOperacion);
        }
    }

    /// <summary>
    /// Debera rellenar mapeado lo que conlleva Traspaso tanto si es de "Categoria de traspaso" o de "CategoriaTransferencia"
    /// </summary>
    private void RellenarDatosTraspaso()
    {
        // seccion de datos del detalle
        Importe = new AmountViewModel(Convert.ToDouble(responseDetalleTraspaso.Importe), responseDetalleTraspaso.MonedaCargo);
        // Both dates are shown as day, month and four-digit year separated by slashes.
        Fecha = responseDetalleTraspaso.FechaCreacion.ToString("dd/MM/yyyy");
        FechaValor = responseDetalleTraspaso.FechaEjecucion.ToString("dd/MM/yyyy");
        Referencia = responseDetalleTraspaso.NumeroReferencia;
        Concepto = responseDetalleTraspaso.Concepto;

        // Traspasos carry no commission here, so a zero amount in euros is shown.
        ComisionARepercutir = new AmountViewModel(0, "€");
        ImporteTransferir = Importe = new AmountViewModel(Convert.ToDouble(responseDetalleTraspaso.Importe), responseDetalleTraspaso.MonedaCargo);
        ImporteEuros = new AmountViewModel(Convert.ToDouble(responseDetalleTraspaso.Importe), "€");
        // seccion Ordenante
        Ordenante = responseDetalleTraspaso.NombreOrdenante;
        CuentaCargo = responseDetalleTraspaso.IbanOrdenante;

        // seccion Beneficiario
        Beneficiario = responseDetalleTraspaso.NombreBeneficiario;
        CuentaBeneficiario = responseDetalleTraspaso.IbanBeneficiario;
        // Unlike transfers, the state text is the name of the response's EstadoOperacion value.
        Estado = responseDetalleTraspaso.EstadoOperacion.ToString();
        CuentaAbono = responseDetalleTraspaso.IbanBeneficiario;

        // Through its setter, this also refreshes the repeat command's can-execute state.
        RepetirTransferenciaVisible = responseDetalleTraspaso.PermiteRepetir;

        // For a traspaso, the repeat form gets only the two accounts, the amount and the concept.
        // The charge account is passed as shown, with no characters removed.
        CamposAutorellenadoRepetirTransferencia = new AutoCompletarTransferenciaParameters
        {
            NumeroCuentaOrigen = CuentaCargo,
            NumeroCuentaBeneficiario = CuentaAbono,
            Importe = this.Importe,
            Concepto = this.Concepto
        };
        // Clears the expense summary, since traspasos have no expense lines.
        GastosStr = null;
    }

    private void RellenarDatos()
    {
        // For transfers the state is always the localized "Aceptada" text, whatever the response
        // says.
        Estado = GetLocalizedText("Aceptada");

        // seccion de datos del detalle
        if (responseDetalle.Operacion is not null)
        {
            // Each section of the response is mapped only when that part is present. A missing
            // part leaves its properties at their earlier values, which are null on a first load.
            Importe = new AmountViewModel(Convert.ToDouble(responseDetalle.Operacion.Importe), responseDetalle.Operacion.MonedaEmision);
            Fecha = responseDetalle.Operacion.FechaCreacion.ToString("dd/MM/yyyy");
            Referencia = responseDetalle.Operacion.NumeroReferencia;
            Concepto = responseDetalle.Operacion.Concepto;
            // The same Comision value appears twice: here it is labelled in euros, and in
            // ComisionCambioMinimo it takes the charge currency's symbol.
            ComisionARepercutir = new AmountViewModel(responseDetalle.Operacion.Comision, "€");
            FechaValor = responseDetalle.Operacion.FechaEjecucion.ToString("dd/MM/yyyy");
            // Same number as Importe, but labelled with the charge currency instead of the issue
            // currency.
            ImporteTransferir = new AmountViewModel(Convert.ToDouble(responseDetalle.Operacion.Importe), responseDetalle.Operacion.MonedaCargo);
            ComisionCambioMinimo = new AmountViewModel(responseDetalle.Operacion.Comision, responseDetalle.Operacion.SimboloMonedaCargo);

            // Gastos and the expense summary are built only when the formatted expense list has at
            // least one entry. Otherwise the summary becomes null.
            if(responseDetalle.Operacion.ComisionInternacionalFormateada != null &&
                responseDetalle.Operacion.ComisionInternacionalFormateada.Count() > 0)
            {
                Gastos = responseDetalle.Operacion.ComisionInternacionalFormateada;

                // The summary starts with the localized commission label and the raw Comision
                // value, then adds one line per expense with a euro sign. For example, Comision
                // 3.5 with entries ("A","10") and ("B","2") gives "<label>: 3.5\nA: 10€\nB: 2€".
                GastosStr = $"{GetLocalizedText("Comision")}: {responseDetalle.Operacion.Comision}";

                if (responseDetalle.Operacion.ComisionInternacionalFormateada != null && responseDetalle.Operacion.ComisionInternacionalFormateada.Any())
                {
                    foreach (var gasto in Gastos)
                    {
                        GastosStr += "\n";
                        GastosStr += $"{gasto.Key}: {gasto.Value}€";
                    }
                }
            }
            else
            {
                GastosStr = null;
            }            

            RepetirTransferenciaVisible = responseDetalle.Operacion.PermiteRepetir;
            // Cancelling is offered only when the operation allows it and the movement's
            // cancellation has not already finished. For example, PermiteAnulacion true with
            // AnulacionFinalizada true gives false.
            AnularTransferenciaVisible = responseDetalle.Operacion.PermiteAnulacion && !InputParameter.Movimiento.AnulacionFinalizada;

            ImporteEuros = new AmountViewModel(Convert.ToDouble(responseDetalle.Operacion.Importe), "€");
        }

        // seccion Ordenante
        if (responseDetalle.Ordenante is not null)
        {
            // The ordering party's name and IBAN feed both the view and the repeat and cancel
            // parameters built later.
            Ordenante = responseDetalle.Ordenante.Nombre;
            CuentaCargo = responseDetalle.Ordenante.Iban;
        }

        // seccion Beneficiario
        if (responseDetalle.Beneficiario is not null)
        {
            Beneficiario = responseDetalle.Beneficiario.Nombre;
            CuentaBeneficiario = responseDetalle.Beneficiario.Iban;
            CuentaAbono = responseDetalle.Beneficiario.Iban;
            PaisBeneficiario = responseDetalle.Beneficiario.Pais;
            Poblacion = responseDetalle.Beneficiario.Poblacion;
            Domicilio = responseDetalle.Beneficiario.Domicilio;
            // When DatosBic is absent, the bank and branch become null. Both bank-name properties
            // receive the same value.
            NombreEntidad = responseDetalle.Beneficiario.DatosBic?.Banco;
            OficinaEntidad = responseDetalle.Beneficiario.DatosBic?.Sucursal;
            NombreEntidadInternacional = responseDetalle.Beneficiario.DatosBic?.Banco;
        }

        // The charge account has every '/' removed before it pre-fills the repeat form, so
        // "AB12/34" becomes "AB1234". The destination holder is taken from the ordering party's
        // name, and the international flag comes from the operation's transfer type.
        CamposAutorellenadoRepetirTransferencia = new AutoCompletarTransferenciaParameters
        {
            NumeroCuentaOrigen = CuentaCargo.Replace("/", ""),
            NumeroCuentaBeneficiario = CuentaBeneficiario,
            Importe = this.Importe,
            Concepto = this.Concepto,
            NombreBeneficiario = this.Beneficiario,
            TitularDestinoSeleccionado = responseDetalle.Ordenante.Nombre,
            Domicilio = this.Domicilio,
            Poblacion = this.Poblacion,
            Pais = PaisBeneficiario,
            EsTransferenciaInternacional = responseDetalle.Operacion.TipoTransferencia == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias.TipoTransferenciaDto.Internacional,
            Moneda = responseDetalle.Operacion.MonedaEmision,
            BIC = responseDetalle.Beneficiario?.DatosBic?.Bic
        };

        // An international transfer carries its expense type, parsed from the text in
        // Operacion.Tipo. Any other transfer carries its transfer type instead. When TryParse
        // fails, its out variable keeps the enum's default value, and that value is assigned.
        if (CamposAutorellenadoRepetirTransferencia.EsTransferenciaInternacional)
        {
            Enum.TryParse<TipoGastos>(responseDetalle.Operacion.Tipo, out var tipoGasto);
            CamposAutorellenadoRepetirTransferencia.TipoGasto = tipoGasto;
        }
        else
        {
            // Converts the value to its name and parses it back into the same enum type, so a
            // named member comes out unchanged.
            Enum.TryParse<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias.TipoTransferenciaDto>(responseDetalle.Operacion.TipoTransferencia.ToString(), out var tipoTx);
            CamposAutorellenadoRepetirTransferencia.TipoTransferencia = tipoTx;
        }
    }

    #region Variables siguiendo guías
    // seccion de datos detalle
    public string Fecha { get => _fecha; private set => SetProperty(ref _fecha, value); }
    /// <summary>
    /// ReferenciaStr has no backing field and is computed from Referencia, so this setter also
    /// raises its change notification to refresh the binding.
    /// </summary>
    public string Referencia { get => _referencia; private set { SetProperty(ref _referencia, value); RaisePropertyChanged(nameof(ReferenciaStr)); } }
    /// <summary>
    /// Inserts Referencia into the localized "Referencia" format template.
    /// </summary>
    public string ReferenciaStr { get => string.Format(GetLocalizedText("Referencia"), Referencia); }
    public string Estado { get => _estado; private set => SetProperty(ref _estado, value); }

    // seccion Ordenante
    public string Ordenante { get => _ordenante; private set => SetProperty(ref _ordenante, value); }
    public string CuentaCargo { get => _cuentaCargo; private set => SetProperty(ref _cuentaCargo, value); }

    // seccion Beneficiario
    public AmountViewModel Importe { get => _importe; private set => SetProperty(ref _importe, value); }
    public AmountViewModel ImporteTransferir { get => _importeTransferir; private set => SetProperty(ref _importeTransferir, value); }
    public string Concepto { get => _concepto; private set => SetProperty(ref _concepto, value); }
    public AmountViewModel ComisionARepercutir { get => _comisionARepercutir; private set => SetProperty(ref _comisionARepercutir, value); }
    public string DetallePago { get => _detallePago; private set => SetProperty(ref _detallePago, value); }
    public string FechaValor { get => _fechaValor; private set => SetProperty(ref _fechaValor, value); }
    public IEnumerable<KeyValuePair<string, string>> Gastos { get => _gastos; private set => SetProperty(ref _gastos, value); }
    /// <summary>
    /// The only text property with a public setter; the mapping methods assign it directly.
    /// </summary>
    public string GastosStr { get => _gastosStr; set => SetProperty(ref _gastosStr, value); }

    // seccion calculadora de cambio
    public string CalculadoraDeCambio { get => _calculadoraDeCambio; private set => SetProperty(ref _calculadoraDeCambio, value); }
    public AmountViewModel ImporteEuros { get => _importeEuros; private set => SetProperty(ref _importeEuros, value); }
    public AmountViewModel ComisionCambioMinimo { get => _comisionCambioMinimo; private set => SetProperty(ref _comisionCambioMinimo, value); }
    public string NombreEntidad { get => _nombreEntidad; private set => SetProperty(ref _nombreEntidad, value); }
    public string NombreEntidadInternacional { get => _nombreEntidadInternacional; private set => SetProperty(ref _nombreEntidadInternacional, value); }
    public string CuentaAbono { get => _cuentaAbono; private set => SetProperty(ref _cuentaAbono, value); }
    public string PaisBeneficiario { get => _paisBeneficiario; private set => SetProperty(ref _paisBeneficiario, value); }
    public string Poblacion { get => _poblacion; private set => SetProperty(ref _poblacion, value); }
    public string Domicilio { get => _domicilio; private set => SetProperty(ref _domicilio, value); }
    public string CuentaBeneficiario { get => _cuentaBeneficiario; private set => SetProperty(ref _cuentaBeneficiario, value); }
    public string EdicionComprobanteOrdenante { get => _edicionComprobanteOrdenante; private set => SetProperty(ref _edicionComprobanteOrdenante, value); }
    public string OficinaEntidad { get => _oficinaEntidad; private set => SetProperty(ref _oficinaEntidad, value); }
    public string Beneficiario { get => _beneficiario; private set => SetProperty(ref _beneficiario, value); }

    // seccion detalle de liquidacion
    public IEnumerable<KeyValuePair<string, string>> DetalleLiquidacion { get => _detalleLiquidacion; private set => SetProperty(ref _detalleLiquidacion, value); }
    public string TipoTarifa { get => _tipoTarifa; private set => SetProperty(ref _tipoTarifa, value); }

    /// <summary>
    /// After storing the value, each flag's setter calls RaiseCanExecuteChanged so bound controls
    /// query the command again. The call creates the command if it does not exist yet.
    /// </summary>
    public bool RepetirTransferenciaVisible { get => _repetirTransferenciaVisible; set { SetProperty(ref _repetirTransferenciaVisible, value); RepetirTransferenciaCommand.RaiseCanExecuteChanged(); } }
    public bool AnularTransferenciaVisible { get => _AnularTransferenciaVisible; set { SetProperty(ref _AnularTransferenciaVisible, value); AnularTransferenciaCommand.RaiseCanExecuteChanged(); } }

    public AutoCompletarTransferenciaParameters CamposAutorellenadoRepetirTransferencia
    {
        get => _camposAutorellenadoRepetirTransferencia; set => SetProperty(ref _camposAutorellenadoRepetirTransferencia, value);
    }

    public IMvxAsyncCommand RepetirTransferenciaCommand
    {
        // Created on first access and reused after that. Its can-execute check reads
        // RepetirTransferenciaVisible, so the command follows the flag set during mapping.
        get => _repetirTransferenciaCommand ??= new MvxAsyncCommand(async () => await ExecuteRepetirTransferenciaCommand(), CanExecuteRepetirTransferenciaCommand);
    }

    /// <summary>
    /// Records the analytics steps first and then opens the traspaso form or the transfer form,
    /// pre-filled with CamposAutorellenadoRepetirTransferencia and the current Flat.
    /// </summary>
    private async Task ExecuteRepetirTransferenciaCommand()
    {
        try
        {
            // The order matters: SeleccionarCuentaFlat writes ProductName and ProcessName into
            // Flat, and the second call reads them.
            SeleccionarCuentaFlat();
            SeleccionarMovimientoRepetirFlat();

            // Compares lower-cased names with TipoMovimiento.Traspaso, which is a different enum
            // from the one LoadData checks against.
            if (InputParameter.Movimiento.TipoTransferencia.ToLower() == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.TipoMovimiento.Traspaso.ToString().ToLower())
            {
                TraspasosViewModelArgs traspasosViewModelArgs = new TraspasosViewModelArgs
                {
                    CamposAutoCompletarTransferencia = CamposAutorellenadoRepetirTransferencia,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<TraspasosViewModel, TraspasosViewModelArgs>(traspasosViewModelArgs);
            }
            else
            {
                TransferenciasViewModelArgs transferenciasViewModelArgs = new TransferenciasViewModelArgs
                {
                    CamposAutoCompletarTransferencia = CamposAutorellenadoRepetirTransferencia,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<TransferenciasViewModel, TransferenciasViewModelArgs>(transferenciasViewModelArgs);
            }

        }
        catch (Exception ex)
        {
            // Navigation errors go to the shared handler with false as the second argument, unlike
            // the call in Initialize.
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteRepetirTransferenciaCommand()
    {
        return RepetirTransferenciaVisible;
    }

    public IMvxAsyncCommand AnularTransferenciaCommand
    {
        get => _AnularTransferenciaCommand ??= new MvxAsyncCommand(async () => await ExecuteAnularTransferenciaCommand(), CanExecuteAnularTransferenciaCommand);
    }

    /// <summary>
    /// Builds the cancellation data from the shown properties and from responseDetalle. Only
    /// transfers can reach this, because the flag stays false for traspasos.
    /// </summary>
    private async Task ExecuteAnularTransferenciaCommand()
    {
        try
        {
            // Convert.ToDecimal turns a missing commission, passed as null, into 0. FechaOperacion
            // falls back to its type's default value when the movement has none.
            // DesdeDetalleTransferencia tells the cancel screen that it was opened from this
            // detail.
            AnularTransferenciaViewModelArgs anularTransferenciaViewModelArgs = new AnularTransferenciaViewModelArgs
            {
                DatosOperacionTransferencia = new DatosOperacionTransferencia
                {
                    Alias = InputParameter?.CuentaMovimiento?.Alias,
                    CuentaCargo = CuentaCargo,
                    Beneficiario = Beneficiario,
                    CuentaAbono = CuentaAbono,
                    Concepto = Concepto,
                    Importe = Importe,
                    NumeroOrden = responseDetalle?.Operacion?.NumeroReferencia,
                    Comision = Convert.ToDecimal(responseDetalle?.Operacion?.Comision), 
                    IdTransferencia = responseDetalle.Operacion.Id,
                    NombreCreador = App.Usuario?.Nombre,
                    FechaOperacion = InputParameter?.Movimiento?.FechaOperacion ?? default,
                    FechaValor = responseDetalle?.Operacion?.FechaEjecucion,
                    TipoOperacion = InputParameter?.Movimiento?.TipoTransferenciaString,
                },
                DesdeDetalleTransferencia = true
            };

            await _navigationService.Navigate<AnularTransferenciaViewModel, AnularTransferenciaViewModelArgs>(anularTransferenciaViewModelArgs);

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        } 
    }

    private bool CanExecuteAnularTransferenciaCommand()
    {
        return AnularTransferenciaVisible;
    }

    /// <summary>
    /// Returns null, so this screen adds no data layer of its own.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }

    #endregion

    /// <summary>
    /// First analytics step of the repeat flow. It writes the product alias and the process name
    /// into Flat before tracking.
    /// </summary>
    public void SeleccionarCuentaFlat()
    {
        InputParameter.Flat.ProductName = InputParameter?.CuentaMovimiento?.Alias;

        // A movement typed "Traspaso" in any case gives "repetir traspaso". Any other type, or a
        // missing one, gives "repetir transferencia".
        InputParameter.Flat.ProcessName = InputParameter?.Movimiento?.TipoTransferencia?.ToLower() == TipoTransferencia.TRASPASO.ToString().ToLower() ?
        "repetir traspaso" : "repetir transferencia";


        // Tracked as step 1 with status "iniciado" and event 1, tagged with the transaction id in
        // Flat.
        TrackState(new DataLayerBuilder()
                .WithSubsections(InputParameter.Flat.ProcessName,
                sub2: "1 seleccion cuenta")
                .WithProductType("cuentas")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("1")
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessStatus("iniciado")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(1, InputParameter?.Flat?.TransactionId)
                .Build());
    }

    /// <summary>
    /// Tracked as step 2 with status "en curso" and event 2. It reuses the process and product
    /// names that SeleccionarCuentaFlat stored, so it must run after that method.
    /// </summary>
    public void SeleccionarMovimientoRepetirFlat()
    {
        TrackState(new DataLayerBuilder()
                .WithSubsections(InputParameter?.Flat?.ProcessName,
                sub2: "2 seleccion movimiento a repetir")
                .WithProductType("cuentas")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("2")
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessStatus("en curso")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(2, InputParameter?.Flat?.TransactionId)
                .Build());
    }
}
