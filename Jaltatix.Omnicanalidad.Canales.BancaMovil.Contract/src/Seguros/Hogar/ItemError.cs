namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Error de los servicios
    /// </summary>
    public class ItemError
    {
        /// <summary>
        /// Código del error
        /// </summary>
        public string? Codigo { get; set; }

        /// <summary>
        /// Mensaje del errror
        /// </summary>
        public string? Mensaje { get; set; }
    }
}
