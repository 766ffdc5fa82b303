namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Solicitud de consulta final del proceso de seguros de hogar
    /// </summary>
    public class FinalizarSeguroHogarResponse : BaseApiResponse
    {
        /// <summary>
        /// Estado de la firma digital del abonado
        /// </summary>
        public EstadoFirma EstadoFirma { get; set; }

        /// <summary>
        /// Mensaje de la respuesta
        /// </summary>
        public string? Mensaje { get; set; }

        /// <summary>
        /// Título de la respuesta
        /// </summary>
        public string? Titulo { get; set; }
    }
}
