namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Request del domicilio del inmueble
    /// </summary>
    public class ConsultaDomicilioInmuebleSegurosHogarRequest
    {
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

        /// <summary>
        /// Tipo de via del inmueble
        /// </summary>
        public TipoVia TipoVia { get; set; }

        /// <summary>
        /// Nombre de la via del inmueble
        /// </summary>
        public string? NombreVia { get; set; }

        /// <summary>
        /// Número de la vivienda
        /// </summary>
        public string? NumeroVia { get; set; }

        /// <summary>
        /// Resto de domicilio de la vivienda
        /// </summary>
        public string? RestoDomicilio { get; set; }
    }
}
