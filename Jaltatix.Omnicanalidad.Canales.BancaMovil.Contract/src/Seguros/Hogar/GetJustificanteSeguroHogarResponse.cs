namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Respuesta de la consulta del justificante
    /// </summary>
    public class GetJustificanteSeguroHogarResponse : BaseApiResponse
    {
        /// <summary>
        /// Pdf resumen del seguro
        /// </summary>
        public string? Nombre { get; set; }

        /// <summary>
        /// Pdf del justificante
        /// </summary>
        public byte[]? Justificante { get; set; }
    }
}
