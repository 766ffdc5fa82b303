namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Coberturas fijas a bajar (esto quiere decir que tendrán que ser las mismas siempre)
    /// </summary>
    public class InformacionCoberturasFijasDto : CoberturasHogarBaseDto
    {
        /// <summary>
        /// Código de la cobertura
        /// </summary>
        public int Codigo { get; set; }

        /// <summary>
        /// Información extra de la cobertura
        /// </summary>
        public string? InformacionExtra { get; set; }
    }
}
