namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Coberturas opcionales a bajar
    /// </summary>
    public class InformacionCoberturasOpcionalesDto : CoberturasHogarBaseDto
    {
        /// <summary>
        /// Código de la cobertura
        /// </summary>
        public int Codigo { get; set; }
    }
}
