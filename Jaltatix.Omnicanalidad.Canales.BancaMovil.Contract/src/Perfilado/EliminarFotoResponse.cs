namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// DTO que contiene el resultado de la operacion de eliminar la foto del cliente.
    /// </summary>
    public class EliminarFotoResponse : BaseApiResponse
    {
    }
}
