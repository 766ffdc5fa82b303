namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Solicitud de consulta de la provincia dependiendo del código postal
    /// </summary>
    public class GetProvinciaHogarRequest
    {
        /// <summary>
        /// Código postal del que se quiere saber la provincia
        /// </summary>
        public string? CodigoPostal { get; set; }
    }
}
