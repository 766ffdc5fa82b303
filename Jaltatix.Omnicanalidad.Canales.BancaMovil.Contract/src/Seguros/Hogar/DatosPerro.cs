namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Cobertura de Responsabilidad civil de datos personales
    /// </summary>
    public class DatosPerro
    {
        /// <summary>
        /// Microchip del perro
        /// </summary>
        public string? Microchip { get; set; }

        /// <summary>
        /// Descripción del perro
        /// </summary>
        public string? Descripcion { get; set; }
    }
}
