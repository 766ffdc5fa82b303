namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Datos de la persona de contacto de una operación comex Solicitud de Modificación CDI
    /// </summary>
    public class DatosPersonaContactoSolicitudModificacionCDI
    {
        ///<summary>
        /// Nombre de la persona de contacto
        ///</summary>
        public string Nombre { get; set; }

        ///<summary>
        /// Número de telefono de la persona de contacto
        ///</summary>
        public string Telefono { get; set; }

        ///<summary>
        /// Número de correo de la persona de contacto
        ///</summary>
        public string Correo { get; set; }

        ///<summary>
        /// Modificación solicitada de la operación
        ///</summary>
        public string Modificaciones { get; set; }
    }
}
