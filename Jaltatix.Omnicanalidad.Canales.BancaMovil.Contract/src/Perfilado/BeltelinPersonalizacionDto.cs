namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Datos del interlocutor beltelin
    /// </summary>
    public class BeltelinPersonalizacionDto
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
