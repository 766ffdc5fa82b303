/*
 * Matches the multi-debit cancellation detail: a MultiFirma state, an optional timestamp and one
 * DomiciliacionModificada for each debit. The using sits inside the namespace, so MultiFirma
 * resolves against the enclosing Contract namespace.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Responses
{
    using MultiFirma;
    using System;
    using System.Collections.Generic;

    public class GetDetalleOperacionModificarDomiciliacionesMultiplesResponse : BaseApiResponse
    {
        public EstadoMultifirmaEnum Estado { get; set; }

        public DateTime? FechaHoraOperacion { get; set; }

        public IEnumerable<DomiciliacionModificada> Domiciliaciones { get; set; }
    }
}
