/*
 * Retries an existing SCA process, identified by IdProcesoSca, for an operation.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca
{
    public class ScaReintentarProcesoRequest
    {
        public string IdProcesoSca { get; set; }

        public OperacionSca Operacion { get; set; }
    }
}
