namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Datos del inmueble
    /// </summary>
    public class DatosInmuebleHogar
    {
        /// <summary>
        /// Datos de la ubicación
        /// </summary>
        public Ubicacion Ubicacion { get; set; } = default!;

        /// <summary>
        /// Datos generales de la vivienda
        /// </summary>
        public DatosVivienda DatosGenerales { get; set; } = default!;

        /// <summary>
        /// Datos Medidas de seguridad del inmueble
        /// </summary>
        public MedidasSeguridad? MedidasSeguridad { get; set; } = default!;
    }
}
