/*
 * Request for a transfer movement's detail; it declares no members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class GetDetalleMovimientoTransferenciaRequest
    {        
    }
}
