
/*
 * Outcome of finishing an SCA process, reported as an EstadoProcesoSca.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca
{
    public class ScaFinalizarProcesoResponse
    {
        public EstadoProcesoSca Estado { get; set; }
    }
}
