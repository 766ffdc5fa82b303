/*
 * Master data for card contracting: the managing office code, the client's addresses and the full
 * office details.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion
{
    public class GetDatosMaestrosTarjetaResponse
    {
        public string OficinaGestora { get; set; }
        public IEnumerable<DomicilioCliente> Domicilios { get; set; }
        public Oficina OficinaBancaria { get; set; }
    }
}
