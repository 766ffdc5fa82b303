namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Cobertura base para todas las coberturas del seguro de hogar
    /// </summary>
    public class CoberturasHogarBaseDto
    {
        /// <summary>
        /// Orden de las coberturas
        /// </summary>
        public int Orden { get; set; }

        /// <summary>
        /// Descripción de la cobertura
        /// </summary>
        public string Descripcion { get; set; } = default!;

        /// <summary>
        /// Estado de la cobertura
        /// </summary>
        public bool Estado { get; set; }

        /// <summary>
        /// Activa o no la cobertura
        /// </summary>
        public bool Activo { get; set; }
    }
}
