/*
 * Represents one movement row under a savings method, with a copy constructor that duplicates a
 * row property by property. Most fields are plain auto-properties. Only EsRetirada,
 * EsMovimientoNegativo, the detail command and the discreet-amount pair go through SetProperty.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Muestra los movimientos que ha habido en un metodo asociado a una meta en concreto
    /// </summary>
    public class MovimientosMetaItemViewModel : ParcialBaseViewModel
    {
        public MovimientosMetaItemViewModel()
        {

        }

        /// <summary>
        /// Copies every property declared in this class from me, which must not be null. A property
        /// added to the class must also be added here, or copies will silently lose it.
        /// </summary>
        public MovimientosMetaItemViewModel(MovimientosMetaItemViewModel me)
        {
            IdMetodoAhorro = me.IdMetodoAhorro;
            IdMovimiento = me.IdMovimiento;
            CuentaId = me.CuentaId;
            NumeroMovimiento = me.NumeroMovimiento;
            Importe = me.Importe;
            FechaReal = me.FechaReal;
            Texto2 = me.Texto2;
            Cuenta = me.Cuenta;
            Metodo = me.Metodo;
            EsRetirada = me.EsRetirada;
            TipoMetodoAhorro = me.TipoMetodoAhorro;
            EsMovimientoNegativo = me.EsMovimientoNegativo;
            CodigoProductoAsociado = me.CodigoProductoAsociado;
            // The copy reuses the same VerDetalleMovimientoCommand, so tapping either row runs the
            // source row's command.
            VerDetalleMovimientoCommand = me.VerDetalleMovimientoCommand;
            ImporteDiscreto = me.ImporteDiscreto;
            ImporteDiscretoVisible = me.ImporteDiscretoVisible;
        }

        /// <summary>
        /// These auto-properties are assigned directly, not through SetProperty.
        /// </summary>
        public Guid IdMetodoAhorro { get; set; }
        public string IdMovimiento { get; set; }
        public long CuentaId { get; set; }
        public int NumeroMovimiento { get; set; }
        public AmountViewModel Importe { get; set; }
        public DateTime FechaReal { get; set; }
        public string Texto2 { get; set; }
        public string CodigoProductoAsociado { get; set; }
        public string Cuenta { get; set; }
        public string Metodo { get; set; }
        public TipoMetodoAhorro TipoMetodoAhorro { get; set; }
        bool _EsRetirada;
        public bool EsRetirada
        {
            get { return _EsRetirada; }
            set { SetProperty(ref _EsRetirada, value); }
        }
        bool _EsMovimientoNegativo;
        public bool EsMovimientoNegativo
        {
            get { return _EsMovimientoNegativo; }
            set { SetProperty(ref _EsMovimientoNegativo, value); }
        }

        private IMvxAsyncCommand<MovimientosMetaItemViewModel> _VerDetalleMovimientoCommand;
        public IMvxAsyncCommand<MovimientosMetaItemViewModel> VerDetalleMovimientoCommand
        {
            get { return _VerDetalleMovimientoCommand; }
            set { SetProperty(ref _VerDetalleMovimientoCommand, value); }
        }

        private string _importeDiscreto;

        public string ImporteDiscreto
        {
            get { return _importeDiscreto; }
            set { SetProperty(ref _importeDiscreto, value); }
        }

        private bool _ImporteDiscretoVisible;

        public bool ImporteDiscretoVisible
        {
            get { return _ImporteDiscretoVisible; }
            set { SetProperty(ref _ImporteDiscretoVisible, value); }
        }
    }
}
