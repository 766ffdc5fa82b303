/*
 * Signature state of one precontract document: its id, two enum states, and the signing timestamp,
 * which is kept as a string rather than as a date.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class FirmaPrecontratoDto
    {
        public string IdentificadorDocumento { get; set; }
        public EstadoFirmaDocumentoEnum EstadoFirmaDocumento { get; set; }
        public EstadoFirmaIntervinientesEnum EstadoFirmaInterviniente { get; set; }
        public string TimestampFirma { get; set; }

    }
}
