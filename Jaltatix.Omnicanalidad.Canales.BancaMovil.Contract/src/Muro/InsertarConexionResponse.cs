/*
 * Reports with a single flag whether the connection value was stored.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class InsertarConexionResponse
    {
        public bool Insertado { get; set; }
    }
}
