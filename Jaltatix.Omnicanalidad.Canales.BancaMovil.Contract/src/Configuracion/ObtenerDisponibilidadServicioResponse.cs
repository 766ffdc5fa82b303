namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion {

    /// <summary>
    /// Obtiene la respuesta de la disponibilidad operativa del servicio
    /// </summary>
    public class ObtenerDisponibilidadServicioResponse : BaseApiResponse
    {
        /// <summary>
        /// Título de la pantalla de no disponibilidad
        /// </summary>
        public string Titulo { get; set; }
        /// <summary>
        /// Mensaje de la pantalla de no disponibilidad
        /// </summary>
        public string Mensaje { get; set; }

        /// <summary>
        /// Texto anexo al mensaje de la pantalla de no disponibilidad
        /// </summary>
        public string MensajeExtra { get; set; }

        /// <summary>
        /// Versiónde la app que visualiza el mensaje 
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Indica si la aplicación está disponible.
        /// </summary>
        public bool MostrarPaginaNoDisponibilidad { get; set; }

        /// <summary>
        /// Indica si ha ocurrido un error.
        /// </summary>
        public bool IsError { get; set; }

        /// <summary>
        /// Bloquear el login
        /// </summary>
        public bool BloqueoLogin { get; set; }

        /// <summary>
        /// Telefono de contacto si ha ocurrido algún error
        /// </summary>
        public string TelefonoContacto { get; set; }
        /// <summary>
        /// Indica si se muestra solo la versión seleccionada o todas
        /// </summary>
        public bool MostrarTodasVersiones { get; set; }
    }
}
