/*
 * Asks for user data, optionally including professional details.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class GetDatosUsuarioRequest
    {
        public bool MostrarDatosProfesionales { get; set; }
    }
}
