namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Response del domicilio del inmueble
    /// </summary>
    public class ConsultaDomicilioInmuebleSegurosHogarResponse : BaseApiResponse
    {
        /// <summary>
        /// Datos básicos de la vivienda del estimador VALUA
        /// </summary>
        public DatosSegurValuaDto DatosSegurValua { get; set; } = default!;
    }
}
