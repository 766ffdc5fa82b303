/*
 * Base for card operation detail responses. It adds to BaseApiResponse the operation id, card
 * number, error text, creator name and NiciCreador, the creation and execution dates, and a
 * business flag. Both dates are non-nullable, so an unset date holds DateTime's default value
 * rather than null.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class DetalleOperacionTarjetaBaseDto : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }
        public string NumeroTarjeta { get; set; }
        public string MensajeError { get; set; }
        public string NombreCreador { get; set; }
        public DateTime FechaCreacion { get; set; }
        public DateTime FechaEjecucion { get; set; }
        public bool EsNegocio { get; set; }
        public string NiciCreador { get; set; }
    }
}
