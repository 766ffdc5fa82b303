namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    /// <summary>
    /// Has the same shape as the first version. Keep the two apart so each endpoint contract can
    /// change on its own.
    /// </summary>
    public class FinalizarOperacionMultifirmasV2Response : BaseApiResponse
    {
        /// <summary>
        /// Indica el estado obtenido tras la finalización de la firma
        /// </summary>
        public EstadoFirmaEnum EstadoFirma { get; set; }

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
