/*
 * Holds one pension-plan movement for display: its operation date, plan name, amount, operation
 * type, and unit and plan-level figures, all set from inside the assembly. Only the two commands
 * and the menu visibility flag notify bound views when they change. The rest are plain properties
 * that need their values before a view binds.
 */
using TorteZa.Core.Services;
using MvvmCross.Commands;
using System;

namespace TorteZa.Core.ViewModels
{
    public class MovimientosPlanPensionesEmpleoItemViewModel : ParcialBaseViewModel
    {
        #region Campos Privados

        private IMvxAsyncCommand<MovimientosPlanPensionesEmpleoItemViewModel> _MostrarMenuMovimientosCommand;
        private IMvxAsyncCommand<MovimientosPlanPensionesEmpleoItemViewModel> _VerDetalleMovimientosCommand;
        private Boolean _MostrarMenuMovimientosVisible;
        #endregion

        #region Propiedades
        public DateTime FechaOperacion { get; internal set; }
        /// <summary>
        /// Kept separately from FechaOperacion, and nothing here derives one from the other, so
        /// whoever fills the item must set both consistently.
        /// </summary>
        public String FechaOperacionStr { get; internal set; }

        public String NombrePlan { get; internal set; }

        public AmountViewModel Importe { get; internal set; }
        public String TipoOperacionMovimiento { get; internal set; }

        /// <summary>
        /// Both commands are typed to receive a movement item, and SetProperty notifies only when a
        /// different command instance is assigned.
        /// </summary>
        public IMvxAsyncCommand<MovimientosPlanPensionesEmpleoItemViewModel> MostrarMenuMovimientosCommand
        {
            get { return _MostrarMenuMovimientosCommand; }
            set { SetProperty(ref _MostrarMenuMovimientosCommand, value); }
        }

        public IMvxAsyncCommand<MovimientosPlanPensionesEmpleoItemViewModel> VerDetalleMovimientosCommand
        {
            get { return _VerDetalleMovimientosCommand; }
            set { SetProperty(ref _VerDetalleMovimientosCommand, value); }
        }

        /// <summary>
        /// No code in this class toggles this flag; the code handling the menu command has to set
        /// it.
        /// </summary>
        public Boolean MostrarMenuMovimientosVisible
        {
            get { return _MostrarMenuMovimientosVisible; }
            set { SetProperty(ref _MostrarMenuMovimientosVisible, value); }
        }


        public String VerDetalle { get; internal set; }

        /// <summary>
        /// Per-movement values are nullable, so they can be absent. The plan-level decimals below
        /// are not nullable and read as zero when never set.
        /// </summary>
        public decimal? SaldoParticipacionesMovimiento { get; internal set; }
        public decimal? ValorLiquidativoMovimiento { get; internal set; }

        public string CuentaAsociada { get; internal set; }
        /// <summary>
        /// Nullable-annotated, so a movement may carry no holder name.
        /// </summary>
        public string? NombreTitular { get; internal set; }
        public decimal SaldoParticipacionesPlan { get; internal set; }
        public decimal ParticipacionesPlan31Diciembre2006 { get; internal set; }
        public decimal ValorLiquidativoPlan { get; internal set; }
        public decimal SaldoPlan { get; internal set; }
        #endregion
    }
}
