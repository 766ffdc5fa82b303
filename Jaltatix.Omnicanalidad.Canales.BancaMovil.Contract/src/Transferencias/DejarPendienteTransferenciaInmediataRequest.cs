/*
 * Request to leave an immediate transfer pending: the generic start request over
 * OperacionTransferenciaInmediata.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class DejarPendienteTransferenciaInmediataRequest : IniciarTransferenciaBaseRequest<OperacionTransferenciaInmediata>
    {
    }
}
