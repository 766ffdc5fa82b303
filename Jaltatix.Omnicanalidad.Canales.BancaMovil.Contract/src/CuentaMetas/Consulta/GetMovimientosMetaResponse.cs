using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    /// <summary>
    /// Carries two independent sequences. Either one may arrive null or empty, and nothing here
    /// keeps them consistent.
    /// </summary>
    public class GetMovimientosMetaResponse : BaseApiResponse
    {
        /// <summary>
        /// Lista de informacion de operacion de tipo Transferencias Periodicas de la Meta
        /// </summary>
        public IEnumerable<MovimientoTransferenciaPeriodica> Movimientos { get; set; }

        /// <summary>
        /// The name is singular, but the property holds a sequence of MovimientoMeta items.
        /// </summary>
        public IEnumerable<MovimientoMeta> MovimientoMeta { get; set; }
    }
}
