namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Capitales asegurados
    /// </summary>
    public class CapitalesAsegurados
    {
        /// <summary>
        /// Capital del cotinente
        /// </summary>
        public decimal Continente { get; set; }

        /// <summary>
        /// Propuesta de capital del continente
        /// </summary>
        public decimal CapitalPropuestoContinente { get; set; }

        /// <summary>
        /// Capital del contenido
        /// </summary>
        public decimal Contenido { get; set; }

        /// <summary>
        /// Capital de los objetivos de valor especial
        /// </summary>
        public decimal ObjetosValorEspecial { get; set; }

        /// <summary>
        /// Capital de las joyas asegurables (dentro de la vivienda)
        /// </summary>
        public decimal? JoyasDentro { get; set; }

        /// <summary>
        /// Capital de las joyas asegurables (fuera de la vivienda)
        /// </summary>
        public decimal? JoyasFuera { get; set; }

    }
}
