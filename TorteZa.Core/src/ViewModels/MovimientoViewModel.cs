/*
 * Display model for one account or card movement, built from either a bank movement or a personal
 * finance manager transaction. Each constructor fills its own subset of properties, and the rest
 * keep their defaults. The data properties are plain and set once. Selection, the last-of-month
 * flag and the discreet amount raise change notifications, because they are changed after
 * construction.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// A movement of an account or a card as the lists show it, built from the bank's movement or
    /// from a transaction of the personal finance manager.
    /// </summary>
    public class MovimientoViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// Copies the bank movement. PfmId stays null here.
        /// </summary>
        public MovimientoViewModel(Movimiento movimiento)
        {
            NumeroOperacion = movimiento.NumeroOperacion;
            Name = movimiento.Concepto;
            Description = movimiento.DescriptionComposition;
            Date = movimiento.FechaOperacion;
            // Amount and Balance both use the movement's own currency. For example, a movement
            // with Importe 25 and Saldo 300 in one currency gives two amounts in that same
            // currency.
            Amount = new AmountViewModel(movimiento.Importe, movimiento.Moneda);
            Balance = new AmountViewModel(movimiento.Saldo, movimiento.Moneda);
            Aplazable = movimiento.Aplazable;
            Financiado = movimiento.Financiado;
            FechaPago = movimiento.FechaPago;
            PendienteAutorizar = movimiento.PendienteAutorizar;
            Referencia1 = movimiento.Referencia1;
            NumeroProductoAsociado = movimiento.NumeroProducto;
            // The product type comes from TipoProductoOtroBanco.
            TipoProducto = movimiento.TipoProductoOtroBanco;
            TalvotixPfmId = movimiento.IdMovimientoPFM;
        }

        /// <summary>
        /// Builds from a personal finance manager transaction. The currency is always the euro
        /// sign. NumeroOperacion, Balance, the payment flags, FechaPago and Referencia1 keep their
        /// defaults: null or false.
        /// </summary>
        public MovimientoViewModel(PFMTransaccion transaccion)
        {
            Name = transaccion.Concepto;
            Description = transaccion.Descripcion;
            Date = transaccion.Fecha;
            Amount = new AmountViewModel(transaccion.Cantidad, AmountViewModel.EURO_SIGN);
            NumeroProductoAsociado = transaccion.NumCuenta;
            TipoProducto = transaccion.AccountCategory;
            // The numeric id is stored as text.
            PfmId = transaccion.Id.ToString();
            TalvotixPfmId = transaccion.IdMovimientoPFM;
        }

        public string NumeroOperacion { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public System.DateTime Date { get; set; }
        public AmountViewModel Amount { get; set; }
        public AmountViewModel Balance { get; set; }
        public bool Aplazable { get; set; }
        public bool Financiado { get; set; }
        public string FechaPago { get; set; }
        public bool PendienteAutorizar { get; set; }
        public string Referencia1 { get; set; }
        public string NumeroProductoAsociado { get; set; }
        public TipoProducto TipoProducto { get; set; }

        /// <summary>Id of the movement in the personal finance manager.</summary>
        public string PfmId { get; set; }

        /// <summary>Id the bank gives the movement in the personal finance manager.</summary>
        public string TalvotixPfmId { get; set; }

        private bool _seleccionado;
        /// <summary>
        /// Notifies the view, because selection changes while the item is shown.
        /// </summary>
        public bool Seleccionado { get => _seleccionado; set => SetProperty(ref _seleccionado, value); }

        private bool _isLastOfMonth;
        public bool IsLastOfMonth { get => _isLastOfMonth; set => SetProperty(ref _isLastOfMonth, value); }

        private string _importeDiscreto;
        /// <summary>
        /// Neither constructor sets it; it is filled in from outside after construction.
        /// </summary>
        public string ImporteDiscreto { get => _importeDiscreto; set => SetProperty(ref _importeDiscreto, value); }

        private bool _importeDiscretoVisible;
        public bool ImporteDiscretoVisible { get => _importeDiscretoVisible; set => SetProperty(ref _importeDiscretoVisible, value); }
    }
}
