/*
 * Holds one pension-plan movement for display, together with copies of the owning plan's figures
 * in the Plan-suffixed properties. Data fields are internal-set auto-properties without change
 * notification, while the menu command, the detail command and the menu visibility flag go through
 * SetProperty and take an instance of this class as their parameter.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using MvvmCross.Commands;
using System;

namespace TorteZa.Core.ViewModels
{
    public class MovimientosPlanPensionesItemViewModel : ParcialBaseViewModel
    {
        #region Private variables
        #endregion
        #region Public properties

        /// <summary>
        /// FechaOperacion and FechaOperacionStr are set independently. Nothing here derives the
        /// string from the date, so whoever fills one must fill the other.
        /// </summary>
        public DateTime FechaOperacion { get; internal set; }
        public string FechaOperacionStr { get; internal set; }
        public string NombrePlan { get; internal set; }
        public AmountViewModel Importe { get; internal set; }
        public string TipoOperacionMovimiento { get; internal set; }
        public IMvxAsyncCommand<MovimientosPlanPensionesItemViewModel> MostrarMenuMovimientosCommand
        {
            get => _MostrarMenuMovimientosCommand;
            set => SetProperty(ref _MostrarMenuMovimientosCommand, value);
        }
        private IMvxAsyncCommand<MovimientosPlanPensionesItemViewModel> _MostrarMenuMovimientosCommand;
        public IMvxAsyncCommand<MovimientosPlanPensionesItemViewModel> VerDetalleMovimientosCommand
        {
            get => _VerDetalleMovimientosCommand;
            set => SetProperty(ref _VerDetalleMovimientosCommand, value);
        }
        private IMvxAsyncCommand<MovimientosPlanPensionesItemViewModel> _VerDetalleMovimientosCommand;
        public bool MostrarMenuMovimientosVisible
        {
            get => _MostrarMenuMovimientosVisible;
            set => SetProperty(ref _MostrarMenuMovimientosVisible, value);
        }
        private bool _MostrarMenuMovimientosVisible;
        public string VerDetalle { get; internal set; }
        /// <summary>
        /// These are nullable, so a movement can lack them and bindings must handle null, unlike
        /// the non-nullable plan-level values below.
        /// </summary>
        public decimal? SaldoParticipacionesMovimiento { get; internal set; }
        public decimal? ValorLiquidativoMovimiento { get; internal set; }
        #endregion
        #region Properties
        public string CuentaAsociada { get; internal set; }
        public string NombreTitular { get; internal set; }
        /// <summary>
        /// The plan-level values are non-nullable, so an unset one reads as 0, or as
        /// DateTime.MinValue for FechaValorLiquidativoPlan, and cannot be told apart from a real
        /// value.
        /// </summary>
        public decimal SaldoParticipacionesPlan { get; internal set; }
        public decimal ParticipacionesPlan31Diciembre2006 { get; internal set; }
        public decimal ValorLiquidativoPlan { get; internal set; }
        public decimal SaldoPlan { get; internal set; }
        public DateTime FechaValorLiquidativoPlan { get; internal set; }
        #endregion
    }
}
