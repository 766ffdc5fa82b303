/*
 * Gives the detail of a cancellation over several debits: the overall state from the MultiFirma
 * enum, an optional timestamp, and one DomiciliacionModificada for each debit. The BaseApiResponse
 * members come with it.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma;
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public class GetDetalleOperacionCancelarMultiplesDomiciliacionesResponse : BaseApiResponse
    {
        public EstadoMultifirmaEnum Estado { get; set; }

        public DateTime? FechaHoraOperacion { get; set; }

        public IEnumerable<DomiciliacionModificada> Domiciliaciones { get; set; }
    }
}
