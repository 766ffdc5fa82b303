/*
 * Simulation result with one ComisionDto for each transfer kind, namely SEPA, immediate and
 * urgent, plus a documentation-validation error flag.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class SimulacionesResponse
    {
        public ComisionDto Sepa { get; set; }
        public ComisionDto Inmediata { get; set; }
        public ComisionDto Urgente { get; set; }
        public bool EsErrorValidacionDocumentacion { get; set; }
    }

    /// <summary>
    /// Says whether one transfer kind is allowed, with its commission, a raw and a friendly error
    /// text, and a numeric code.
    /// </summary>
    public class ComisionDto
    {
        public bool Permitida { get; set; }
        public decimal Comision { get; set; }
        public string InformacionError { get; set; }
        public string InformacionErrorFriendly { get; set; }
        public int Code { get; set; }
    }
}
