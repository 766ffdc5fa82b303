/*
 * Extends ScaFinalizarProcesoResponse with the SCA process id, a receipt reference code and a text
 * for the finished GDPR update.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    public class FinalizarScaActualizarGdprUsuarioPseResponse : ScaFinalizarProcesoResponse
    {
        public string IdProcesoSca { get; set; }
        public string CodReferenciaJustificante { get; set; }
        public string Texto { get; set; }
    }
}
