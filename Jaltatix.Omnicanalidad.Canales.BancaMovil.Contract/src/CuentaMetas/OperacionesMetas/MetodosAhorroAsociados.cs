/*
 * Groups a goal's saving methods into three typed sequences. Meta creates this holder, but none of
 * the sequences is initialized here.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class MetodosAhorroAsociados
    {
        public IEnumerable<TransferenciaPeriodica> TransferenciasPeriodicas { get; set; }
        public IEnumerable<AhorroPorcentualIngreso> AhorrosPorcentualesIngresos { get; set; }
        public IEnumerable<RedondeoTarjeta> RedondeosTarjeta { get; set; }
    }
}
