/*
 * Response to leaving an Omf transfer pending; it holds an error flag and a message.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class DejarPendienteTransferenciaOmfResponse : TransferenciaBaseResponse
    {       
    }
}
