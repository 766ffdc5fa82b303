namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Datos de la persona de contacto de una operación comex Solicitud de Apertura CDI
    /// </summary>
    public class DatosPersonaContactoSolicitudAperturaCDI
    {
        ///<summary>
        /// Nombre de la persona de contacto
        ///</summary>
        public string Nombre { get; set; }

        ///<summary>
        /// Prefijo telefónico de la persona de contacto
        ///</summary>
        public string PrefijoTelefono { get; set; }

        ///<summary>
        /// Número de telefono de la persona de contacto
        ///</summary>
        public string Telefono { get; set; }

        ///<summary>
        /// Número de correo de la persona de contacto
        ///</summary>
        public string Correo { get; set; }
    }
}
