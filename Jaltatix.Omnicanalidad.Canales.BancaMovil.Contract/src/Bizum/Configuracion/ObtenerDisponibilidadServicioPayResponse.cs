/*
 * Service-availability answer with title, messages, a version string and a contact phone.
 * MostrarPaginaNoDisponibilidad, IsError, BloqueoLogin and MostrarTodasVersiones are booleans,
 * each false unless set.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Configuracion
{
    public class ObtenerDisponibilidadServicioPayResponse : BaseApiResponse
    {
        public string Titulo { get; set; }
        public string Mensaje { get; set; }
        public string MensajeExtra { get; set; }
        public string Version { get; set; }
        public bool MostrarPaginaNoDisponibilidad { get; set; }
        public bool IsError { get; set; }
        public bool BloqueoLogin { get; set; }
        public string TelefonoContacto { get; set; }
        public bool MostrarTodasVersiones { get; set; }
    }
}
