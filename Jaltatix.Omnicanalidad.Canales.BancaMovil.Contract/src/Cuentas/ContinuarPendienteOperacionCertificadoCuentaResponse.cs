/*
 * Adds no members of its own and carries only what IniciarOperacionResponse declares.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    public class ContinuarPendienteOperacionCertificadoCuentaResponse : IniciarOperacionResponse
    {
    }
}
