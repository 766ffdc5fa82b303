/*
 * Counting query scoped to one session and mobile and filtered by a list of
 * EstadoConsentimientoBizumID values.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID
{
    using System.Collections.Generic;

    public class ObtenerNumeroConsentimientosBizumIDRequest
    {
        public string SessionId { get; set; }
        public string MovilUsuario { get; set; }
        public List<EstadoConsentimientoBizumID> EstadoConsentimientosRegistro { get; set; }
    }
}
