/*
 * Closes the SCA step of a GDPR update, sending the operation and SCA process ids, the SMS key and
 * the validation type.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    public class FinalizarScaActualizarGdprUsuarioPseRequest
    {
        public string OperacionId { get; set; }
        public string IdProcesoSca { get; set; }
        public string ClaveSms { get; set; }
        public TipoCampoSca TipoValidacion { get; set; }
    }
}
