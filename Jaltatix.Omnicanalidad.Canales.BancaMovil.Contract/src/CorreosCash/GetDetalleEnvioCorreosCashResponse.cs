/*
 * Full detail of a cash send order. It includes sender and recipient data, amount, commission and
 * total, order type, and current status with its creation and status dates. It also carries an
 * identifier, a locator and the list of past status changes.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public class GetDetalleEnvioCorreosCashResponse : BaseApiResponse
    {
        public DatosUsuario DatosUsuario { get; set; }
        public DatosDestinatario DatosDestinatario { get; set; }
        public decimal Importe { get; set; }
        public TipoOrden TipoOrden { get; set; }
        public EstadoOrden Estado { get; set; }
        public System.DateTime? FechaCreacion { get; set; }
        public System.DateTime? FechaEstado { get; set; }
        public decimal Comision { get; set; }
        public decimal ImporteTotal { get; set; }
        public string Identificador { get; set; }
        public string Localizador { get; set; }
        /// <summary>
        /// Stays null unless assigned, because no constructor initialises it.
        /// </summary>
        public List<CambioEstadoOrden> HistoricoEstados { get; set; }
    }
}
