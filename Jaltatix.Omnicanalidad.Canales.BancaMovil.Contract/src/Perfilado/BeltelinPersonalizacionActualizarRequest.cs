namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// DTO que contiene los datos necesarios para realizar una peticion para actualizar los 
    /// datos del interlocutor beltelin.
    /// </summary>
    public class BeltelinPersonalizacionActualizarRequest
    {  
        /// <summary>
        /// Obtiene o establece los detalles del interlocutor beltelin - Nombre
        /// </summary>
        public string NombreContacto { get; set; }

        /// <summary>
        /// Obtiene o establece los detalles del interlocutor beltelin - Telefono
        /// </summary>
        public string TelefonoContacto { get; set; }
    }
}
