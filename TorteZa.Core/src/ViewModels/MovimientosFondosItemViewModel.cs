/*
 * Holds the bindable data for one row in a list of fund movements: fund identity, dates, operation
 * type, amount, commission, withholding, participation figures, liquidation value and balance,
 * plus two commands and menu state. Every property except the last two goes through SetProperty,
 * and none is derived from another. So whoever fills the item must keep related values, such as a
 * date and its string form, consistent. The two commands are assigned from outside and receive the
 * item itself as parameter.
 */
using MvvmCross.Commands;
using TorteZa.Core.ViewModels;
using System;

namespace TorteZa.Core.ViewModels
{
    public class MovimientosFondosItemViewModel : ParcialBaseViewModel
    {
        #region VARIABLES

        private string codigoValor;
        private string nombreFondo;
        /// <summary>
        /// Non-nullable, so a movement never given a date reads as DateTime.MinValue; only
        /// FechaAdquisicion can be null.
        /// </summary>
        private DateTime fechaOperacion;
        /// <summary>
        /// Stored independently of fechaOperacion. Setting FechaOperacion does not rebuild this
        /// text, so both must be set together.
        /// </summary>
        private string fechaOperacionStr;
        private DateTime fechaValor;
        private string tipoOperacion;
        /// <summary>
        /// Importe is the only money value wrapped in AmountViewModel; commission, withholding and
        /// the other figures are bare decimals.
        /// </summary>
        private AmountViewModel importe;
        private decimal comision;
        private decimal retencion;
        /// <summary>
        /// Participation counts are decimals here, so fractional participations are kept exactly.
        /// </summary>
        private decimal numeroParticipaciones;
        private decimal valorLiquidativo;
        private decimal saldoParticipaciones;
        private DateTime? fechaAdquisicion;
        private decimal importeAdquisicion;
        private string cuenta;
        private DateTime fechaValorLiquidativo;
        private decimal saldo;
        private string iSIN;
        /// <summary>
        /// MaximoReembolso and ImporteParticipacion are stored as given, and no check ties them to
        /// Saldo or NumeroParticipaciones.
        /// </summary>
        private decimal maximoReembolso;
        private decimal importeParticipacion;

        /// <summary>
        /// Both commands start null and are only set through their properties. Each handler
        /// receives this item, so one command instance can serve every row and still know which
        /// movement was tapped.
        /// </summary>
        IMvxAsyncCommand<MovimientosFondosItemViewModel> _MostrarMenuMovimientoCommand;
        IMvxAsyncCommand<MovimientosFondosItemViewModel> _VerDetalleMovimientoCommand;
        string _VerDetalleMovimiento;
        /// <summary>
        /// Kept apart from FechaOperacion and FechaOperacionStr, and filled by whoever builds the
        /// item.
        /// </summary>
        string _FechaOperacionShort;
        /// <summary>
        /// Only a stored flag. Nothing in this class changes it when a command runs, so the command
        /// handler or caller is responsible for toggling it.
        /// </summary>
        bool _MostrarMenuMovimientosVisible;
        #endregion

        #region PROPERTIES

        public string CodigoValor
        {
            get { return codigoValor; }
            set { SetProperty(ref codigoValor, value); }
        }

        public string NombreFondo
        {
            get { return nombreFondo; }
            set { SetProperty(ref nombreFondo, value); }
        }

        public DateTime FechaOperacion
        {
            get { return fechaOperacion; }
            set { SetProperty(ref fechaOperacion, value); }
        }

        public string FechaOperacionStr
        {
            get { return fechaOperacionStr; }
            set { SetProperty(ref fechaOperacionStr, value); }
        }

        public DateTime FechaValor
        {
            get { return fechaValor; }
            set { SetProperty(ref fechaValor, value); }
        }

        public string TipoOperacion
        {
            get { return tipoOperacion; }
            set { SetProperty(ref tipoOperacion, value); }
        }

        public AmountViewModel Importe
        {
            get { return importe; }
            set { SetProperty(ref importe, value); }
        }

        public decimal Comision
        {
            get { return comision; }
            set { SetProperty(ref comision, value); }
        }

        public decimal Retencion
        {
            get { return retencion; }
            set { SetProperty(ref retencion, value); }
        }

        public decimal NumeroParticipaciones
        {
            get { return numeroParticipaciones; }
            set { SetProperty(ref numeroParticipaciones, value); }
        }

        public decimal ValorLiquidativo
        {
            get { return valorLiquidativo; }
            set { SetProperty(ref valorLiquidativo, value); }
        }

        public decimal SaldoParticipaciones
        {
            get { return saldoParticipaciones; }
            set { SetProperty(ref saldoParticipaciones, value); }
        }

        public DateTime? FechaAdquisicion
        {
            get { return fechaAdquisicion; }
            set { SetProperty(ref fechaAdquisicion, value); }
        }

        public decimal ImporteAdquisicion
        {
            get { return importeAdquisicion; }
            set { SetProperty(ref importeAdquisicion, value); }
        }

        public string Cuenta
        {
            get { return cuenta; }
            set { SetProperty(ref cuenta, value); }
        }

        public DateTime FechaValorLiquidativo
        {
            get { return fechaValorLiquidativo; }
            set { SetProperty(ref fechaValorLiquidativo, value); }
        }

        public decimal Saldo
        {
            get { return saldo; }
            set { SetProperty(ref saldo, value); }
        }

        public string ISIN
        {
            get { return iSIN; }
            set { SetProperty(ref iSIN, value); }
        }

        public decimal MaximoReembolso
        {
            get { return maximoReembolso; }
            set { SetProperty(ref maximoReembolso, value); }
        }

        public decimal ImporteParticipacion
        {
            get { return importeParticipacion; }
            set { SetProperty(ref importeParticipacion, value); }
        }




        /// <summary>
        /// Comando de Pulsar en boton menu movimiento
        /// </summary>
        public IMvxAsyncCommand<MovimientosFondosItemViewModel> MostrarMenuMovimientoCommand
        {
            get { return _MostrarMenuMovimientoCommand; }
            set { SetProperty(ref _MostrarMenuMovimientoCommand, value); }
        }

        public IMvxAsyncCommand<MovimientosFondosItemViewModel> VerDetalleMovimientoCommand
        {
            get { return _VerDetalleMovimientoCommand; }
            set { SetProperty(ref _VerDetalleMovimientoCommand, value); }
        }



        /// <summary>
        /// Variable Boton Ver operaciones
        /// </summary>
        public string VerDetalleMovimiento
        {
            get { return _VerDetalleMovimiento; }
            set { SetProperty(ref _VerDetalleMovimiento, value); }
        }

        /// <summary>
        /// Fecha abreviada para movimiento
        /// </summary>
        public string FechaOperacionShort
        {
            get { return _FechaOperacionShort; }
            set { SetProperty(ref _FechaOperacionShort, value); }
        }

        /// <summary>
        /// Mostramos menu de detalle de movimiento si o no
        /// </summary>
        public bool MostrarMenuMovimientosVisible
        {
            get { return _MostrarMenuMovimientosVisible; }
            set { SetProperty(ref _MostrarMenuMovimientosVisible, value); }
        }
        #endregion

        /// <summary>
        /// Internal setters and no change notification, so MovimientoPositivo and
        /// SaldoParticipacionesStr must be set before a view reads them. SaldoParticipacionesStr is
        /// not recalculated when SaldoParticipaciones changes.
        /// </summary>
        public bool MovimientoPositivo { get; internal set; }
        public string SaldoParticipacionesStr { get; internal set; }
    }
}
