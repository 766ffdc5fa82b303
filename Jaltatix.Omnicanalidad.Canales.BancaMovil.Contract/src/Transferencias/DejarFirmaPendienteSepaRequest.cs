/*
 * Request to leave a SEPA transfer pending signature: the generic start request bound to
 * OperacionTransferenciaSepa.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class DejarFirmaPendienteSepaRequest : IniciarTransferenciaBaseRequest<OperacionTransferenciaSepa>
    {
    }
}
