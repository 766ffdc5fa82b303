/*
 * Sums up one debit inside a multi-debit operation: the issuer, the receipt type, the operation
 * state and the operation id as text. TipoRecibo comes from the imported RecibosPagados namespace.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public class DomiciliacionModificada
    {
        public string Emisora { get; set; }

        public TipoRecibo Tipo { get; set; }

        public EstadoOperacionDomiciliaciones Situacion { get; set; }

        public string IdOperacion { get; set; }
    }
}
