/*
 * Holds a connection's date and time as two separate strings.
 */
namespace TorteZa.Core.ViewModels
{
    public class InicioSesionConexionHistorial
    {
        public string FechaConexion { get; set; }
        public string HoraConexion { get; set; }
    }
}
