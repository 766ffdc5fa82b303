namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Respuesta de la consulta de la provincia dependiendo del código postal
    /// </summary>
    public class GetProvinciaHogarResponse : BaseApiResponse
    {
        /// <summary>
        /// Provincia
        /// </summary>
        public ProvinciaHogar Provincia { get; set; } = default!;
    }
}
