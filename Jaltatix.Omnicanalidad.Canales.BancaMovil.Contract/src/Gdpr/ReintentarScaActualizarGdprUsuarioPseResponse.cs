/*
 * Returns the SCA process state and a text after a retry; unlike the start and finish responses,
 * it extends no Sca base type.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    public class ReintentarScaActualizarGdprUsuarioPseResponse
    {
        public EstadoProcesoSca Estado { get; set; }
        public string Texto { get; set; }
    }
}
