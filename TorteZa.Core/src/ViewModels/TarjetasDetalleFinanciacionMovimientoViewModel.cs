/*
 * Loads and shows the detail of a financed card movement. Initialize sets the title and calls
 * InitMovimientoTarjeta. That method asks the financing manager for the detail, using the card
 * number, movement number and accounting date from the navigation arguments. It then fills every
 * display property from that one response. The payment schedule is mapped into item view models
 * and exposed sorted by date, and operations are fetched only for financeable movements.
 * HandleOperationItemClicked reacts to one operation title by opening the defer-purchase screen
 * for the same card and movement.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels.Tarjetas.Parcial;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation input: the movement picked in a list, the full card number sent in the request,
    /// and the PermiteBloquear flag passed on to the operations lookup.
    /// </summary>
    public class TarjetasDetalleFinanciacionMovimientoViewModelArgs : BaseViewModelArgs
    {
        public MovimientoTarjetaItemViewModel Movimiento { get; set; }

        public string NumeroTarjeta { get; set; }

        public bool PermiteBloquear { get; set; }
    }
    public class TarjetasDetalleFinanciacionMovimientoViewModel : BaseOperativesViewModel<TarjetasDetalleFinanciacionMovimientoViewModelArgs>
    {

        private string _UsuarioCreador;
        private string _FechaFinanciacion;
        private string _horaFinanciacion;
        private string _TipoOperacion;
        private string _Estado;
        private string _numeroTarjeta;
        private string _FechaOperacion;
        private string _Concepto;
        private AmountViewModel _Importe;
        private string _tipoInteres;
        private AmountViewModel _intereses;
        private string _numeroMeses;
        private IEnumerable<AmortizacionItemViewModel> cuadroAmortizacion;

        public TarjetasDetalleFinanciacionMovimientoViewModel()
        {

        }

        /// <summary>
        /// IsBusy is cleared in finally, so a failed load still releases the busy state; errors go
        /// to HandleTalvotixError with its default message display.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                await InitMovimientoTarjeta();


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

        private async Task InitMovimientoTarjeta()
        {
            // The request identifies the movement by card, numeric movement number and accounting
            // date. NumMovimiento goes through Convert.ToDecimal, so a value it cannot parse
            // throws and the load ends in Initialize's catch.
            var request = new GetDetalleMovimientoFinanciacionRequest
            {
                Tarjeta = InputParameter.NumeroTarjeta,
                NumeroMovimiento = Convert.ToDecimal(InputParameter.Movimiento.NumMovimiento),
                Fecha = InputParameter.Movimiento.FechaContable
            };

            // The manager is resolved from the MvvmCross container at each call rather than held
            // in a field.
            var movimiento = await Mvx.IoCProvider.Resolve<ITarjetasFinanciacionManager>().GetDetalleFinanciacion(request);

            UsuarioCreador = movimiento.DetalleOperacionFinanciacion.CreadaPorUsuario;
            // FechaHora is read through .Value, so a missing timestamp throws. The date uses the
            // current culture's abbreviated month, then every period is stripped and the text
            // upper-cased, so a month abbreviation written with a trailing period comes out as
            // plain capitals between the slashes.
            FechaFinanciacion = movimiento.DetalleOperacionFinanciacion.FechaHora.Value.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();
            HoraFinanciacion = movimiento.DetalleOperacionFinanciacion.FechaHora.Value.ToString("HH:mm");
            TipoOperacion = movimiento.DetalleOperacionFinanciacion.TipoOperacion;
            Estado = movimiento.DetalleOperacionFinanciacion.Estado.ToString();
            // The displayed card number is the converter's output, not the raw number sent in the
            // request.
            NumeroTarjeta = StringToShortOfuscadoTarjetaConverter.OfuscarNumero(InputParameter?.NumeroTarjeta);
            FechaOperacion = movimiento.DetalleOperacionFinanciacion.FechaOperacion.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();
            Concepto = movimiento.DetalleOperacionFinanciacion.Concepto;
            // Amounts are converted to double and tagged with the euro sign, whatever the response
            // holds.
            Importe = new AmountViewModel(Convert.ToDouble(movimiento.DetalleOperacionFinanciacion.Importe), "€");
            // Two lines in one string, joined by a newline: the nominal monthly rate first, then
            // the TAE.
            TipoInteres = $"{movimiento.DetalleOperacionFinanciacion.TipoInteres} % (Nominal mes)\n{movimiento.DetalleOperacionFinanciacion.TasaAnualEquivalente} % (TAE)";
            Intereses = new AmountViewModel(Convert.ToDouble(movimiento.DetalleOperacionFinanciacion.Interes), "€");
            // The plural is used only above one: 3 gives "3 meses", while 1 and 0 both take the
            // singular ("1 mes", "0 mes").
            string numMeses = movimiento.DetalleOperacionFinanciacion.NumeroMeses > 1 ? "meses" : "mes";
            NumeroMeses = $"{movimiento.DetalleOperacionFinanciacion.NumeroMeses} {numMeses}";

            // The mapper returns a List and OrderBy wraps it lazily, so the date sort runs each
            // time CuadroAmortizacion is enumerated.
            CuadroAmortizacion = MappingCuadroAmortizacion(movimiento.DetalleOperacionFinanciacion.Plazos.ToList()).OrderBy(m => m.Fecha);

            // Operations are looked up only for financeable movements, with PermiteBloquear from
            // the arguments; otherwise they are set to null.
            if (this.InputParameter?.Movimiento.Financiable ?? false)
                this.Operations = await Mvx.IoCProvider.Resolve<IProductsManager>().GetOperationsByContextoOperacion(ContextoOperacion.Movimientos, this.InputParameter.PermiteBloquear, true);
            else
                this.Operations = null;
        }

        /// <summary>
        /// Maps each schedule entry to an item in input order; a null or empty list gives an empty
        /// list, never null. Dates use the shorter "dd MMM yy" pattern, with periods removed and
        /// upper case. Amounts become euro AmountViewModels, and the label texts under the keys
        /// "Importe", "Intereses" and "SaldoPendiente" are localized again for every item.
        /// </summary>
        private List<AmortizacionItemViewModel> MappingCuadroAmortizacion(List<PlazoFinanciacion> cuadroAmortizacion)
        {
            var cuadro = new List<AmortizacionItemViewModel>();

            if (cuadroAmortizacion is not null && cuadroAmortizacion.Any())
            {
                foreach (var plazo in cuadroAmortizacion)
                {
                    var amortizacion = new AmortizacionItemViewModel
                    {
                        Fecha = plazo.Fecha,
                        FechaStr = plazo.Fecha.ToString("dd MMM yy").Replace(".", "").ToUpper(),
                        Importe = new AmountViewModel(Convert.ToDouble(plazo?.Importe), "€"),
                        Intereses = new AmountViewModel(Convert.ToDouble(plazo?.Interes), "€"),
                        SaldoPendiente = new AmountViewModel(Convert.ToDouble(plazo?.SaldoPdte), "€"),
                        ImporteStr = GetLocalizedText(nameof(Importe)),
                        InteresesStr = GetLocalizedText(nameof(Intereses)),
                        SaldoPendienteStr = GetLocalizedText("SaldoPendiente"),
                    };

                    cuadro.Add(amortizacion);
                }
            }

            return cuadro;
        }

        /// <summary>
        /// SetProperty stores the value and raises a change notification only when it differs from
        /// the current one; every display property below follows this pattern.
        /// </summary>
        public string UsuarioCreador
        {
            get { return _UsuarioCreador; }
            set { SetProperty(ref _UsuarioCreador, value, nameof(UsuarioCreador)); }
        }

        public string FechaFinanciacion
        {
            get { return _FechaFinanciacion; }
            set { SetProperty(ref _FechaFinanciacion, value, nameof(FechaFinanciacion)); }
        }

        public string HoraFinanciacion
        {
            get { return _horaFinanciacion; }
            set { SetProperty(ref _horaFinanciacion, value, nameof(HoraFinanciacion)); }
        }

        public string TipoOperacion
        {
            get { return _TipoOperacion; }
            set { SetProperty(ref _TipoOperacion, value, nameof(TipoOperacion)); }
        }

        public string Estado
        {
            get { return _Estado; }
            set { SetProperty(ref _Estado, value, nameof(Estado)); }
        }

        public string NumeroTarjeta
        {
            get { return _numeroTarjeta; }
            set { SetProperty(ref _numeroTarjeta, value, nameof(NumeroTarjeta)); }
        }

        public string FechaOperacion
        {
            get { return _FechaOperacion; }
            set { SetProperty(ref _FechaOperacion, value, nameof(FechaOperacion)); }
        }

        public string Concepto
        {
            get { return _Concepto; }
            set { SetProperty(ref _Concepto, value, nameof(Concepto)); }
        }

        public AmountViewModel Importe
        {
            get { return _Importe; }
            set { SetProperty(ref _Importe, value, nameof(Importe)); }
        }

        public string TipoInteres
        {
            get { return _tipoInteres; }
            set { SetProperty(ref _tipoInteres, value, nameof(TipoInteres)); }
        }

        public AmountViewModel Intereses
        {
            get { return _intereses; }
            set { SetProperty(ref _intereses, value, nameof(Intereses)); }
        }

        public string NumeroMeses
        {
            get { return _numeroMeses; }
            set { SetProperty(ref _numeroMeses, value, nameof(NumeroMeses)); }
        }

        public IEnumerable<AmortizacionItemViewModel> CuadroAmortizacion
        {
            get { return cuadroAmortizacion; }
            set { SetProperty(ref cuadroAmortizacion, value, nameof(CuadroAmortizacion)); }
        }

        /// <summary>
        /// Only the item titled "Aplazar compra" is handled, by exact string match, and the method
        /// then returns true. Any other title returns false.
        /// </summary>
        public override bool HandleOperationItemClicked(Enlace item)
        {
            if (item.Titulo == "Aplazar compra")
            {
                var args = new AplazarCompraTarjetaViewModelArgs
                {
                    NumeroTarjeta = InputParameter?.NumeroTarjeta,
                    IdMovimiento = InputParameter?.Movimiento?.NumMovimiento,
                    Flat = this.InputParameter?.Flat
                };

                // Navigation is started without awaiting, so true may be returned before the
                // target screen opens.
                _navigationService.Navigate<AplazarCompraTarjetaViewModel, AplazarCompraTarjetaViewModelArgs>(args);

                return true;
            }

            return false;
        }
    }
}
