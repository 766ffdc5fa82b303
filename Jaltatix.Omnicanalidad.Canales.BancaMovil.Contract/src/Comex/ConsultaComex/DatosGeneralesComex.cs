using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Datos de los generales de operación comex 
    /// </summary>
    public class DatosGeneralesComex
    {
        /// <summary>
        /// Usuario de IBD que ha hecho la operación
        /// </summary>
        public string UsuarioIBD { get; set; }

        /// <summary>
        /// Número de operación
        /// </summary>
        public string NumeroOperacion { get; set; }
        
        /// <summary>
        /// Fecha de la operación
        /// </summary>
        public DateTime? Fecha { get; set; }
        
        /// <summary>
        /// Fecha límite de la operación
        /// </summary>
        public DateTime? FechaLimite { get; set; }
        
        /// <summary>
        /// Tipo de la operación comex (Aviso, Solicitud, Modificación, Otros, NoDefinido)
        /// </summary>
        public TipoOperacionComex Tipo { get; set; }

        /// <summary>
        /// Nombre del creador de la operación
        /// </summary>
        public string NombreCreador { get; set; }

        /// <summary>
        /// Usuario del cliente que ha hecho la operación
        /// </summary>
        public string ClienteUsuario { get; set; }
    }
}
