/*
 * Extends ScaIniciarProcesoResponse with the operation id and a text for the GDPR update just
 * started.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    public class IniciarScaActualizarGdprUsuarioPseResponse : ScaIniciarProcesoResponse
    {
        public string IdOperacion { get; set; }

        public string Texto { get; set; }
    }
}
