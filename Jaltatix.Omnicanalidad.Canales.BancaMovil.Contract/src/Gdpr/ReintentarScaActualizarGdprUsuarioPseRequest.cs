/*
 * Retries the SCA step of a GDPR update, naming the SCA process and the validation type.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    public class ReintentarScaActualizarGdprUsuarioPseRequest
    {
        public string IdProcesoSca { get; set; }

        public TipoCampoSca TipoValidacion { get; set; }
    }
}
