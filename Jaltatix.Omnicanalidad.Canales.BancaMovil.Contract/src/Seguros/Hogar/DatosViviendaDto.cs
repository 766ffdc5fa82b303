namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguro de hogar: Datos de la vivienda
    /// </summary>
    public class DatosViviendaDto
    {
        /// <summary>
        /// Dirección del inmueble
        /// </summary>
        public string? Direccion { get; set; }

        /// <summary>
        /// Código postal del inmueble
        /// </summary>
        public string? CodigoPostal { get; set; }

        /// <summary>
        /// Localidad del inmueble
        /// </summary>
        public string? Localidad { get; set; }

        /// <summary>
        /// Provincia del inmueble
        /// </summary>
        public string? Provincia { get; set; }
    }
}
