/*
 * Returns the stored Conexion_Signal value for the requested user and conversation.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class ObtenerConexionResponse
    {
        public string Conexion_Signal { get; set; }
    }
}
