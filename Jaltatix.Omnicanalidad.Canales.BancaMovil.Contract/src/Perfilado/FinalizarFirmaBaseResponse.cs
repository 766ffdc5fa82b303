namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Common outcome of finishing a signed operation. A true PendienteFirma means the operation
    /// has not finished yet, even when Error is false.
    /// </summary>
    public class FinalizarFirmaBaseResponse
    {
        /// <summary>
        /// Indica si se ha producido algún error.
        /// </summary>        
        public bool Error { get; set; }

        /// <summary>
        /// Indica si se ha quedado OTP PENDIENTE FIRMA.
        /// </summary>        
        public bool PendienteFirma { get; set; }

        /// <summary>
        /// Título de los mensajes de error.
        /// </summary>
        public string Titulo { get; set; }

        /// <summary>
        /// Mensaje de error a mostrar al cliente (obtienen del PF).      
        /// </summary>
        public string Mensaje { get; set; }
    }
}
