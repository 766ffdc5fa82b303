/*
 * Loads and shows the detail of one savings-goal movement. Initialize first fills the values that
 * come straight from the navigation argument and the signed-in user. LoadData then picks one
 * detail query on the consultas manager, based on the movement's saving method and, for
 * contributions versus withdrawals, on the sign of its amount. Each query's response is kept in
 * its own field and copied into bindable properties whose setters go through SetProperty, so bound
 * views refresh as values arrive. Any exception while loading goes to the base error handler with
 * navigation back requested, and the busy flag is cleared either way.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers.Meta;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Takes its argument as InputParameter, which must carry both a Meta and a Movimiento, because
    /// LoadData reads both in every branch it enters.
    /// </summary>
    public class DashboardMetaMovimientosDetalleViewModel : BaseViewModel<DashboardMetaMovimientosDetalleViewModelArgs>
    {
        /// <summary>
        /// Resolved once in the constructor; every detail query in LoadData goes through this
        /// manager.
        /// </summary>
        private readonly IConsultasMetasManager _consultasMetasManager;
        /// <summary>
        /// Raw responses from loading. Only the field that matches the chosen branch is assigned;
        /// the others stay null on a fresh instance.
        /// </summary>
        GetDetalleMovimientoAportacionResponse DetalleMovimientoAportacion;
        GetDetalleMovimientoRetiradaResponse DetalleMovimientoRetirada;
        GetDetalleMovimientoAhorroPorcentualResponse DetalleMovimientoAhorroPorcentual;
        GetDetalleMovimientoTransferenciaPeriodicaResponse? DetalleMovimientoTransferenciaPeriodica;
        GetDetalleMovimientoRedondeoTarjetaResponse? DetalleMovimientoRedondeoTarjeta;

        string _Titular;
        string _NombreMeta;
        string _NombreMetaOrigen;
        string _NombreMetaDestino;
        string _CategoriaMeta;
        string _MetodoAhorro;
        string _Cuenta;
        string _CuentaMeta;
        string _CuentaOrigen;
        string _Concepto;
        AmountViewModel _ImporteTraspasado;
        AmountViewModel _ImporteOriginal;
        string _FechaOperacion;
        string _FechaValor;
        string _PorcentajeAplicado;
        string _HoraOperacion;

        /// <summary>
        /// These fields serve the card-rounding layout: EsRedondeo switches the view, and the list
        /// holds one row per rounded card purchase.
        /// </summary>
        private bool _esRedondeo;
        private AmountViewModel _ImporteTotalTraspasado;
        private List<DetalleMovimientoRedondeoItemViewModel> _DetalleMovimientosRedondeo;
        private string _TarjetaOrigen;

        /// <summary>
        /// IConsultasMetasManager must already be registered in Mvx.IoCProvider, or Resolve fails
        /// here before Initialize can run.
        /// </summary>
        public DashboardMetaMovimientosDetalleViewModel() : base()
        {
            _consultasMetasManager = Mvx.IoCProvider.Resolve<IConsultasMetasManager>();
        }

        public override async Task Initialize()
        {
            // Base initialization runs outside the try, so its failures do not reach the error
            // handler below.
            await base.Initialize();
            try
            {
                Title = GetLocalizedText("Title");
                // Raised before the queries start and lowered in finally, so a failed load does
                // not leave the view busy.
                IsBusy = true;
                Titular = App.Usuario.NombreCompleto;
                NombreMeta = InputParameter?.Meta?.Nombre;
                CategoriaMeta = InputParameter?.Meta?.NombreCategoria;
                MetodoAhorro = InputParameter?.Movimiento?.Metodo;
                Concepto = InputParameter?.Movimiento?.Metodo;
                // Starts as a localized label. The between-goals branches clear it, and the plain
                // withdrawal branch replaces it with a masked IBAN.
                CuentaDestino = GetLocalizedText("CuentaMeta");
                // Preliminary date taken from the argument, kept if no detail arrives. A month
                // abbreviation ending in a dot loses the dot and is upper-cased, so "ene." becomes
                // "ENE".
                FechaOperacion = InputParameter?.Movimiento?.FechaReal.ToString("dd/MMM/yyyy")
                        .Replace(".", "").ToUpper();
                await LoadData();
            }
            catch (Exception ex)
            {
                // navigateBack: true makes the handler leave this screen when loading fails, so
                // the user does not stay on an empty detail.
                await HandleTalvotixError(ex, navigateBack: true, "Client Operation", url: "https://www.bankapp.example/forms/informacion");
            }
            finally { IsBusy = false; }
        }

        /// <summary>
        /// Checks Movimiento.TipoMetodoAhorro for periodic transfer, percentage saving, card
        /// rounding and between-goals transfer, in that order; any other method falls to the last
        /// branch. A null response leaves the preliminary values from Initialize in place.
        /// Guid.Parse and Convert.ToInt64 throw on an IdMovimiento of the wrong shape, and that
        /// exception reaches the catch in Initialize.
        /// </summary>
        private async Task LoadData()
        {
            if (InputParameter?.Movimiento?.TipoMetodoAhorro == TipoMetodoAhorro.TransferenciaPeriodica)
            {
                // Periodic transfers are looked up by source account, amount and real date instead
                // of by movement id; the amount is converted to decimal for the request.
                GetDetalleMovimientoTransferenciaPeriodicaRequest request = new GetDetalleMovimientoTransferenciaPeriodicaRequest()
                {
                    CuentaOrigenCcc = InputParameter.Movimiento.CodigoProductoAsociado,
                    Importe = System.Convert.ToDecimal(InputParameter.Movimiento.Importe.AmountValue),
                    FechaMovimiento = InputParameter.Movimiento.FechaReal,
                };
                DetalleMovimientoTransferenciaPeriodica = await _consultasMetasManager.GetDetalleMovimientoTransferenciaPeriodica(InputParameter.Meta.Id, request);

                if (DetalleMovimientoTransferenciaPeriodica != null)
                {
                    // Importe
                    ImporteTraspasado = new AmountViewModel(System.Convert.ToDouble(DetalleMovimientoTransferenciaPeriodica.Importe), "€");
                    // Rewrites the date in the same format and adds the time. Calling ToUpper
                    // before Replace gives the same text as the reverse order, because a dot has
                    // no case.
                    FechaOperacion = InputParameter?.Movimiento?.FechaReal.ToString("dd/MMM/yyyy")
                       .ToUpper().Replace(".", "");
                    HoraOperacion = InputParameter?.Movimiento?.FechaReal.ToString("HH:mm");
                }
            }
            else if (InputParameter.Movimiento.TipoMetodoAhorro == TipoMetodoAhorro.AhorroPorcentualIngreso)
            {
                // Percentage-saving details are keyed by the goal id and the movement id parsed as
                // a Guid.
                DetalleMovimientoAhorroPorcentual = await _consultasMetasManager.GetDetalleMovimientoAhorroPorcentual(
                    InputParameter.Meta.Id,
                    Guid.Parse(InputParameter.Movimiento.IdMovimiento));

                // ImporteOriginal and PorcentajeAplicado stay null when the response lacks them.
                // For example, a PorcentajeAhorroOriginal of 10 is shown as "10%".
                if (DetalleMovimientoAhorroPorcentual != null)
                {
                    // Cuenta de Origen como entidad "CuentMeta"
                    CuentaOrigen = DetalleMovimientoAhorroPorcentual.IbanCuentaOrigen;

                    // Adaptamos el importe según el tipo de movimiento
                    ImporteOriginal = DetalleMovimientoAhorroPorcentual.ImporteMovimientoOriginal != null
                        ? new AmountViewModel(System.Convert.ToDouble(DetalleMovimientoAhorroPorcentual.ImporteMovimientoOriginal), "€")
                        : null;

                    ImporteTraspasado = new AmountViewModel(System.Convert.ToDouble(DetalleMovimientoAhorroPorcentual.Importe), "€");

                    // Fecha real 
                    FechaOperacion = InputParameter?.Movimiento?.FechaReal.ToString("dd/MMM/yyyy")
                       .ToUpper().Replace(".", "");
                    // Porcentaje
                    PorcentajeAplicado = DetalleMovimientoAhorroPorcentual.PorcentajeAhorroOriginal != null
                        ? string.Format("{0}%", DetalleMovimientoAhorroPorcentual.PorcentajeAhorroOriginal)
                        : null;

                    // Hora real 
                    HoraOperacion = InputParameter?.Movimiento?.FechaReal.ToString("HH:mm");
                }
            }
            else if (InputParameter.Movimiento.TipoMetodoAhorro == TipoMetodoAhorro.RedondeoTarjeta)
            {
                // Stays null, not empty, when there are no original movements, so the bound list
                // is null in that case.
                List<DetalleMovimientoRedondeoItemViewModel> detalleMovimientosRedondeo = null;
                
                // Card-rounding details are keyed by a numeric id, so IdMovimiento must parse as
                // Int64 here.
                DetalleMovimientoRedondeoTarjeta = await _consultasMetasManager.GetDetalleMovimientoRedondeoTarjeta(InputParameter.Meta.Id, System.Convert.ToInt64(InputParameter.Movimiento.IdMovimiento));
                
                // Set before the null check, so the rounding layout is chosen even if the query
                // returns nothing.
                EsRedondeo = true;

                if (DetalleMovimientoRedondeoTarjeta != null)
                {
                    // The header amount is the response's total; it is not summed from the rows
                    // built below.
                    ImporteTraspasado = new AmountViewModel(System.Convert.ToDouble(DetalleMovimientoRedondeoTarjeta.ImporteTotal), "€");
                    TarjetaOrigen = DetalleMovimientoRedondeoTarjeta.TarjetaOriginal;
                }
                
                // The ?? false covers both a null response and a null movement list.
                if (DetalleMovimientoRedondeoTarjeta?.MovimientosOriginales?.Any() ?? false)
                {
                    detalleMovimientosRedondeo = new List<DetalleMovimientoRedondeoItemViewModel>();

                    foreach (var movimiento in DetalleMovimientoRedondeoTarjeta.MovimientosOriginales)
                    {
                        // The rounding is the gap up to the next whole unit: 12.30 gives a ceiling
                        // of 13 and a rounding of 0.70, while a whole amount such as 5.00 gives 0.
                        decimal importeRedondeado = Math.Ceiling(movimiento.ImporteOriginal) - movimiento.ImporteOriginal;

                        // The gap is scaled by the movement's factor: 0.70 with a factor of 2
                        // moves 1.40 into the goal.
                        decimal importeTraspasado = importeRedondeado * movimiento.FactorMultiplicador;

                        // Localized captions are stored on each row next to its values.
                        // FactorRedondeo fills the MultiplicarPor template with the factor
                        // formatted with no decimals.
                        DetalleMovimientoRedondeoItemViewModel data = new DetalleMovimientoRedondeoItemViewModel()
                        {
                            Nombre = movimiento.Concepto,
                            FechaOperacion = movimiento.FechaOperacion.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper(),
                            ImporteOriginal = new AmountViewModel(System.Convert.ToDouble(movimiento.ImporteOriginal), "€"),
                            ImporteRedondeo = new AmountViewModel(System.Convert.ToDouble(importeRedondeado), "€"),
                            ImporteTraspasado = new AmountViewModel(System.Convert.ToDouble(importeTraspasado), "€"),
                            FactorRedondeo = string.Format(GetLocalizedText("MultiplicarPor"), movimiento.FactorMultiplicador.ToString("N0")),
                            ImporteOriginalStr = GetLocalizedText("ImporteOriginal"),
                            ImporteRedondeoStr = GetLocalizedText("ImporteRedondeo"),
                            FactorRedondeoStr = GetLocalizedText("FactorRedondeo"),
                            ImporteTraspasadoStr = GetLocalizedText("ImporteTraspasado"),
                            FechaOperacionStr = GetLocalizedText("FechaOperacion")
                        };

                        detalleMovimientosRedondeo.Add(data);
                    }
                }

                DetalleMovimientosRedondeo = detalleMovimientosRedondeo;
            }
            else if (InputParameter.Movimiento.TipoMetodoAhorro == TipoMetodoAhorro.TraspasoEntreMetas)
            {
                // An amount of zero or more is treated as a contribution into this goal, and a
                // negative amount as a withdrawal from it.
                if (InputParameter.Movimiento.Importe.AmountValue >= 0)
                {
                    DetalleMovimientoAportacion = await _consultasMetasManager.GetDetalleMovimientoAportacion(
                        InputParameter.Meta.Id, Guid.Parse(InputParameter.Movimiento.IdMovimiento));

                    if (DetalleMovimientoAportacion != null)
                    {
                        // Cuenta Meta ENMASCARADA
                        Cuenta = StringToShortOfuscadoCuentaConverter.OfuscarNumero(DetalleMovimientoAportacion.IbanCuentaDestino);
                        // In a between-goals transfer the masked IBAN goes into Cuenta, so the
                        // default destination label is cleared.
                        CuentaDestino = null;

                        // Importe 
                        ImporteTraspasado = new AmountViewModel(System.Convert.ToDouble(DetalleMovimientoAportacion.Importe), "€");

                        // Fecha Operación 
                        FechaOperacion = DetalleMovimientoAportacion.FechaOperacion.ToString("dd/MMM/yyyy").ToUpper().Replace(".", "");

                        // Hora Operación 
                        HoraOperacion = InputParameter?.Movimiento?.FechaReal.ToString("HH:mm");

                        // Origen/Destino
                        NombreMetaOrigen = DetalleMovimientoAportacion.NombreMetaOrigenAportacion;
                        // Money arrived here, so this goal is the destination and the origin name
                        // comes from the response.
                        NombreMetaDestino = InputParameter?.Meta?.Nombre;
                    }
                }
                else
                {
                    DetalleMovimientoRetirada = await _consultasMetasManager.GetDetalleMovimientoRetirada(
                        InputParameter.Meta.Id, Guid.Parse(InputParameter.Movimiento.IdMovimiento));

                    if (DetalleMovimientoRetirada != null)
                    {
                        // Cuenta DESTINO Meta ENMASCARADA
                        Cuenta = StringToShortOfuscadoCuentaConverter.OfuscarNumero(DetalleMovimientoRetirada.IbanCuentaDestino);
                        CuentaDestino = null;

                        // Importe 
                        ImporteTraspasado = new AmountViewModel(System.Convert.ToDouble(DetalleMovimientoRetirada.Importe), "€");

                        // Fecha Operación 
                        FechaOperacion = DetalleMovimientoRetirada.FechaOperacion.ToString("dd/MMM/yyyy").ToUpper().Replace(".", "");

                        // Hora Operación 
                        HoraOperacion = InputParameter?.Movimiento?.FechaReal.ToString("HH:mm");
                        
                        // Origen/Destino
                        NombreMetaOrigen = InputParameter?.Meta?.Nombre;
                        // This mirrors the contribution case: this goal is the origin and the
                        // response names the destination goal.
                        NombreMetaDestino = DetalleMovimientoRetirada.NombreMetaDestinoRetirada;
                    }
                }
            }
            else
            {
                // The remaining methods use the same sign rule as between-goals transfers.
                if (InputParameter.Movimiento.Importe.AmountValue >= 0)
                {
                    DetalleMovimientoAportacion = await _consultasMetasManager.GetDetalleMovimientoAportacion(
                        InputParameter.Meta.Id, Guid.Parse(InputParameter.Movimiento.IdMovimiento));

                    // For a contribution from outside, CuentaOrigen gets the response's source
                    // account code as it comes, without the masking used for withdrawals.
                    if (DetalleMovimientoAportacion != null)
                    {
                        // Cuenta de Origen como entidad "CuentMeta"
                        CuentaOrigen = DetalleMovimientoAportacion.CuentaMetasOrigenCcc;

                        // Importe 
                        ImporteTraspasado = new AmountViewModel(System.Convert.ToDouble(DetalleMovimientoAportacion.Importe), "€");

                        // Fecha Operación 
                        FechaOperacion = DetalleMovimientoAportacion.FechaOperacion.ToString("dd/MMM/yyyy").ToUpper().Replace(".", "");

                        // Hora Operación 
                        HoraOperacion = InputParameter?.Movimiento?.FechaReal.ToString("HH:mm");
                    }
                }
                else
                {
                    DetalleMovimientoRetirada = await _consultasMetasManager.GetDetalleMovimientoRetirada(
                        InputParameter.Meta.Id, Guid.Parse(InputParameter.Movimiento.IdMovimiento));


                    // The withdrawal's destination IBAN is masked by the converter and replaces
                    // the default label set in Initialize.
                    if (DetalleMovimientoRetirada != null)
                    {
                        // Cuenta de Origen como entidad "CuentMeta"
                        CuentaDestino = StringToShortOfuscadoCuentaConverter.OfuscarNumero(DetalleMovimientoRetirada.IbanCuentaDestino);

                        // Importe 
                        ImporteTraspasado = new AmountViewModel(System.Convert.ToDouble(DetalleMovimientoRetirada.Importe), "€");

                        // Fecha Operación 
                        FechaOperacion = DetalleMovimientoRetirada.FechaOperacion.ToString("dd/MMM/yyyy").ToUpper().Replace(".", "");

                        // Hora Operación 
                        HoraOperacion = InputParameter?.Movimiento?.FechaReal.ToString("HH:mm");
                    }
                }
            }
        }

        #region Public properties

        public string Titular
        {
            get => _Titular;
            set => SetProperty(ref _Titular, value);
        }

        public string NombreMeta
        {
            get => _NombreMeta;
            set => SetProperty(ref _NombreMeta, value);
        }

        public string NombreMetaOrigen
        {
            get => _NombreMetaOrigen;
            set => SetProperty(ref _NombreMetaOrigen, value);
        }

        public string NombreMetaDestino
        {
            get => _NombreMetaDestino;
            set => SetProperty(ref _NombreMetaDestino, value);
        }

        public string CategoriaMeta
        {
            get => _CategoriaMeta;
            set => SetProperty(ref _CategoriaMeta, value);
        }

        public string MetodoAhorro
        {
            get => _MetodoAhorro;
            set => SetProperty(ref _MetodoAhorro, value);
        }

        /// <summary>
        /// Set only in the between-goals branches, always with a masked IBAN.
        /// </summary>
        public string Cuenta
        {
            get => _Cuenta;
            set => SetProperty(ref _Cuenta, value);
        }

        /// <summary>
        /// Backed by _CuentaMeta. It holds the localized label, null, or a masked IBAN, depending
        /// on the branch taken.
        /// </summary>
        public string CuentaDestino
        {
            get => _CuentaMeta;
            set => SetProperty(ref _CuentaMeta, value);
        }

        public string CuentaOrigen
        {
            get => _CuentaOrigen;
            set => SetProperty(ref _CuentaOrigen, value);
        }

        public string Concepto
        {
            get => _Concepto;
            set => SetProperty(ref _Concepto, value);
        }

        /// <summary>
        /// Every branch that receives a response writes this amount in euros; it stays null when no
        /// response arrived.
        /// </summary>
        public AmountViewModel ImporteTraspasado
        {
            get => _ImporteTraspasado;
            set => SetProperty(ref _ImporteTraspasado, value);
        }

        /// <summary>
        /// Null unless a percentage-saving detail supplied the original movement amount.
        /// </summary>
        public AmountViewModel ImporteOriginal
        {
            get => _ImporteOriginal;
            set => SetProperty(ref _ImporteOriginal, value);
        }

        /// <summary>
        /// Holds the preliminary date from Initialize until a branch with a response overwrites it.
        /// </summary>
        public string FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }

        public string FechaValor
        {
            get => _FechaValor;
            set => SetProperty(ref _FechaValor, value);
        }

        public string PorcentajeAplicado
        {
            get => _PorcentajeAplicado;
            set => SetProperty(ref _PorcentajeAplicado, value);
        }

        /// <summary>
        /// Always taken from the movement's FechaReal, even in branches where the date itself comes
        /// from the response.
        /// </summary>
        public string HoraOperacion
        {
            get => _HoraOperacion;
            set => SetProperty(ref _HoraOperacion, value);
        }

        /// <summary>
        /// Set to true only by a card-rounding load and never reset to false in this class.
        /// </summary>
        public bool EsRedondeo
        {
            get => _esRedondeo;
            set => SetProperty(ref _esRedondeo, value);
        }

        public AmountViewModel ImporteTotalTraspasado
        {
            get => _ImporteTotalTraspasado;
            set => SetProperty(ref _ImporteTotalTraspasado, value);
        }

        /// <summary>
        /// Null when the rounding detail had no original movements or no response arrived.
        /// </summary>
        public List<DetalleMovimientoRedondeoItemViewModel> DetalleMovimientosRedondeo
        {
            get => _DetalleMovimientosRedondeo;
            set => SetProperty(ref _DetalleMovimientosRedondeo, value);
        }

        /// <summary>
        /// Filled from the rounding response's original card when that response is present.
        /// </summary>
        public string TarjetaOrigen
        {
            get => _TarjetaOrigen;
            set => SetProperty(ref _TarjetaOrigen, value);
        }

        #endregion
    }
}
