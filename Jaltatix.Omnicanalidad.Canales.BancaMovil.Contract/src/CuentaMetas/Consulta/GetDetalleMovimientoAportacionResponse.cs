/*
 * Detail of one contribution movement into a goal. It names the user and the goal and gives the
 * source account, destination IBAN, amount and date.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public class GetDetalleMovimientoAportacionResponse : BaseApiResponse
    {
        public Guid Id { get; set; }
        public string NombreUsuario { get; set; }
        public Guid IdMeta { get; set; }
        public string NombreMeta { get; set; }
        /// <summary>
        /// This id is nullable and paired with the name below; together they describe a source goal
        /// and may both be empty.
        /// </summary>
        public Guid? IdMetaOrigenAportacion { get; set; }
        public string NombreMetaOrigenAportacion { get; set; }
        public string CuentaMetasOrigenCcc { get; set; }
        public string IbanCuentaDestino { get; set; }
        public decimal Importe { get; set; }
        public DateTime FechaOperacion { get; set; }
    }
}
