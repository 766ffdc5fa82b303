/*
 * Plain argument object with no logic or validation; every property is a settable reference that
 * stays null until the caller assigns it.
 */
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;

namespace TorteZa.Core.ViewModels
{
    public class DashboardMetaMovimientosViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        /// <summary>
        /// Exposed as a mutable List, so receivers can add or remove movements.
        /// </summary>
        public List<MovimientoMeta> Movimientos { get; set; }
        public string Titulo { get; set; }
        public IEnumerable<TransferenciaPeriodicaPorcentajeItemViewModel> MetodosDeAhorros { get; set; }
    }
}
