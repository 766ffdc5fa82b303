namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Coberturas opcionales a bajar
    /// </summary>
    public class CoberturasOpcionalesDto
    {
        /// <summary>
        /// Tipo de vehículos
        /// </summary>
        public int? VehiculosEmbarcacionesGaraje{ get; set; }

        /// <summary>
        /// Indemnización por accidente
        /// </summary>
        public decimal? IndemnizacionAccidente{ get; set; }

        /// <summary>
        /// Cobertura de datos de los perros
        /// </summary>
        public CoberturaDatosPerrosDto DatosPerros{ get; set; } = default!;
    }
}
