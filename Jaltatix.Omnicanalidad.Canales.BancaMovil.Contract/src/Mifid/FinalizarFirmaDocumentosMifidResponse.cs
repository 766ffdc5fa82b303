namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid
{
    /// <summary>
    /// Uses EstadoFirmaMifid rather than EstadoFirmaEnum. On failure, Mensaje and Titulo describe
    /// the error.
    /// </summary>
    public class FinalizarFirmaDocumentosMifidResponse : BaseApiResponse
    {
        /// <summary>
        /// Indica el estado obtenido tras la finalización de la firma
        /// </summary>
        public EstadoFirmaMifid EstadoFirma { get; set; }

        /// <summary>
        /// Se utiliza cuando hubo un error en la finalización de la firma.
        /// Contiene el mensaje de error    
        /// </summary>
        public string Mensaje { get; set; }

        /// <summary>
        /// Se utiliza cuando hubo un error en la finalización de la firma.
        /// Contiene el título del error producido
        /// </summary>
        public string Titulo { get; set; }
    }
}
