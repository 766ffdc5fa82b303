/*
 * Same shape as GetMisProductosResponse, which it extends without adding members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PosiciconGlobal
{
    public class GetPosicionGlobalResponse : MisProductos.GetMisProductosResponse
    {
    }
}
