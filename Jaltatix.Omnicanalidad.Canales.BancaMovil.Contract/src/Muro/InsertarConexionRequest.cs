/*
 * Carries the Conexion_Signal value to store as the caller's connection.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class InsertarConexionRequest
    {
        public string Conexion_Signal { get; set; }
    }
}
