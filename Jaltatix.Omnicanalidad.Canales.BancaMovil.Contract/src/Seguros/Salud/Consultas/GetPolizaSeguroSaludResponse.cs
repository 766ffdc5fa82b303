namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Consultas
{
    /// <summary>
    /// Respuesta de poliza de salud
    /// </summary>
    public class GetPolizaSeguroSaludResponse : BaseApiResponse
    {
        /// <summary>
        /// Retorno Poliza
        /// </summary>
        public string? Retorno { get; set; }

        /// <summary>
        /// Datos de la poliza
        /// </summary>
        public byte[]? Documento { get; set; }

        /// <summary>
        /// Nombre del documento de la poliza
        /// </summary>
        public string? NombreDocumento { get; set; }
    }
}
