/*
 * Full detail of a cash deposit: locator and identifier, order type, IBAN and holder name,
 * commission, barcode bytes and current status.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public class GetDetalleIngresoCorreosCashResponse : BaseApiResponse
    {
        public string Localizador { get; set; }
        public string Identificador { get; set; }
        public TipoOrden TipoOrden { get; set; }
        public string Iban { get; set; }
        public string NombreCompleto { get; set; }
        public decimal Comision { get; set; }
        public byte[] CodigoBarras { get; set; }
        /// <summary>
        /// Stays null unless assigned, because this class has no constructor.
        /// </summary>
        public List<CambioEstadoOrden> HistoricoEstados { get; set; }
        public EstadoOrden Estado { get; set; }
    }
}
