/*
 * Asks for precontract documents for a simulation, together with creator name and a ConSeguro
 * flag.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class GenerarDocumentacionPrecontractualRequest
    {
        public string IdSimulacion { get; set; }
        public string NombreOrdenante { get; set; }
        public bool ConSeguro { get; set; }
    }
}
