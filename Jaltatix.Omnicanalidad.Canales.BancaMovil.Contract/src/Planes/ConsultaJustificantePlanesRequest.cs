/*
 * Asks for the receipt of a plan operation, identified by operation type, operation id string and
 * account.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class ConsultaJustificantePlanesRequest
    {
        public TipoOperacionPlanesEnum TipoOperacion { get; set; }
        public string IdOperacion { get; set; }
        public string Cuenta { get; set; }
    }
}
