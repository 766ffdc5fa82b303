namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Respuesta de la consulta precontrato
    /// </summary>
    public class GetPrecontratoSeguroHogarResponse : BaseApiResponse
    {
        /// <summary>
        /// Nombre del Documento
        /// </summary>
        public string NombreDocumento { get; set; } = default!;

        /// <summary>
        /// Pdf del precontrato
        /// </summary>
        public byte[] Documento { get; set; } = default!;
    }
}
